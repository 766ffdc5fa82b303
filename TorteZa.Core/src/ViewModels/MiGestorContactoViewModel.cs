using Microsoft.Maui.ApplicationModel.Communication;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Contact card for the advisor. Nombre, Rol, Telefono, Email and Foto show whichever gestor was
/// last selected. Gestores is the full list the selector is built from.
/// </summary>
public class MiGestorContactoViewModel : ParcialBaseViewModel
{
    public MiGestorContactoViewModel () { }

    #region Properties

    private string _nombre;
    public string Nombre
    {
        get { return _nombre; }
        set { SetProperty(ref _nombre, value); }
    }

    private string _rol = string.Empty;
    public string Rol
    {
        get => _rol;
        set => SetProperty(ref _rol, value);
    }

    private string? _telefono;
    public string? Telefono
    {
        get { return _telefono; }
        set
        {
            SetProperty(ref _telefono, value);
            // Telefono drives whether calling is allowed, so every change re-evaluates the call
            // command's CanExecute.
            LlamarAGestorCommand.RaiseCanExecuteChanged();
        }
    }

    private string? _Email;
    public string? Email
    {
        get { return _Email; }
        set { SetProperty(ref _Email, value); }
    }


    private byte[]? _Foto;
    public byte[]? Foto
    {
        get { return _Foto; }
        set { SetProperty(ref _Foto, value); }
    }

    private List<MiGestorInfoContactoListItemView> _gestores;
    public List<MiGestorInfoContactoListItemView> Gestores
    {
        get => _gestores;
        set 
        { 
            SetProperty(ref _gestores, value);
            // MostrarSelectorGestores depends on Gestores, so it is raised by hand when the list
            // is replaced.
            RaisePropertyChanged(nameof(MostrarSelectorGestores));
        }
    }

    /// <summary>
    /// A new list is built on every read. On Android a placeholder entry is put first, so index 0
    /// there is not a real gestor. This throws ArgumentNullException if Gestores is still null.
    /// </summary>
    public List<MiGestorInfoContactoListItemView> GestoresSpinner
    {
        get
        {
            var result = new List<MiGestorInfoContactoListItemView>();
            
            // En Android, añadir la primera entrada ficticia
            if (App.IsAndroid())
            {
                result.Add(new MiGestorInfoContactoListItemView
                {
                    Nombre = "Gestor Técnico".ToUpper(),
                    Rol = "Selecciona un gestor para tramitar tu documentación".ToUpper(),
                    Nif = string.Empty,
                    Telefono = string.Empty,
                    Email = string.Empty
                });
            }
            
            // Añadir todos los gestores
            result.AddRange(Gestores);
            
            return result;
        }
    }

    /// <summary>
    /// The selector appears only with two or more gestores. With a single gestor, there is nothing
    /// to choose.
    /// </summary>
    public bool MostrarSelectorGestores => Gestores != null && Gestores.Count > 1;

    private MiGestorInfoContactoListItemView _gestorSeleccionado;
    public MiGestorInfoContactoListItemView GestorSeleccionado
    {
        get => _gestorSeleccionado;
        set
        {
            SetProperty(ref _gestorSeleccionado, value);
            // Selecting null keeps the previously shown details. Rol is upper-cased for display,
            // which throws if the selected item's Rol is null.
            if (value != null)
            {
                Nombre = value.Nombre;
                Rol = value.Rol.ToUpper();
                Telefono = value.Telefono;
                Email = value.Email;
                Foto = value.Foto;
            }
        }
    }

    private bool _esGestorNegocio;
    public bool EsGestorNegocio
    {
        get => _esGestorNegocio;
        set => SetProperty(ref _esGestorNegocio, value);
    }

    private MiGestorInfoContactoListItemView _gestorPrincipal;
    public MiGestorInfoContactoListItemView GestorPrincipal
    {
        get => _gestorPrincipal;
        set => SetProperty(ref _gestorPrincipal, value);
    }

    private IMvxAsyncCommand? _nuevaConversacionCommand;
    /// <summary>
    /// Getter + Setter del Command que realiza la redireccion a la nueva conversacion
    /// </summary>
    public IMvxAsyncCommand? NuevaConversacionCommand
    {
        get => _nuevaConversacionCommand;
        set => SetProperty(ref _nuevaConversacionCommand, value);
    }

    private IMvxAsyncCommand? _nuevaConversacionPrincipalCommand;
    /// <summary>
    /// Getter + Setter del Command que realiza la redireccion a la nueva conversacion desde el gestor principal
    /// </summary>
    public IMvxAsyncCommand? NuevaConversacionPrincipalCommand
    {
        get => _nuevaConversacionPrincipalCommand;
        set => SetProperty(ref _nuevaConversacionPrincipalCommand, value);
    }

    private IMvxAsyncCommand? _nuevaCitaPrincipalCommand;
    /// <summary>
    /// Getter + Setter del Command que navega a la cita de nueva cita con el gestor principal cargado
    /// </summary>
    public IMvxAsyncCommand? NuevaCitaPrincipalCommand
    {
        get => _nuevaCitaPrincipalCommand;
        set => SetProperty(ref _nuevaCitaPrincipalCommand, value);
    }

    private IMvxAsyncCommand<MiGestorInfoContactoListItemView>? _seleccionarGestorCommand;
    /// <summary>
    /// Getter + Setter del Command que realiza la selección de un gestor de la lista.
    /// </summary>
    public IMvxAsyncCommand<MiGestorInfoContactoListItemView> SeleccionarGestorCommand
    {
        get => _seleccionarGestorCommand;
        set => SetProperty(ref _seleccionarGestorCommand, value);
    }

    private IMvxCommand _llamarAGestorCommand;
	/// <summary>
    /// Getter de la propiedad Command que realiza la llamada al número de teléfono del gestor.
    /// </summary>
    /// <remarks>
    /// Si no existe se crea.
    /// </remarks>
    public IMvxCommand LlamarAGestorCommand => _llamarAGestorCommand ??= new MvxCommand(ExecuteLlamarAGestorCommand, CanExecuteLlamarAGestorCommand);
    private void ExecuteLlamarAGestorCommand()
    {
        try
        {
            // PhoneDialer can throw for a malformed number or a device without dialer support. The
            // exception is swallowed, so the tap has no effect.
            PhoneDialer.Open(Telefono);
        }
        catch
        {
            // Número de teléfono inválido, no hacer nada
        }
    }
    /// <summary>
    /// Empty or null numbers disable the call button. Only these are rejected here, and any other
    /// bad format is left to the dialer.
    /// </summary>
    private bool CanExecuteLlamarAGestorCommand()
    {
        return !string.IsNullOrEmpty(Telefono);
    }

    #endregion Properties

}
