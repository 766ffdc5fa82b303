using System.Diagnostics.CodeAnalysis;

using MvvmCross.ViewModels;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Item for one registered device. Its commands are assigned by the owner, so the item has no
/// behaviour of its own, and a null command leaves that action unbound.
/// </summary>
[SuppressMessage("Minor Code Smell", "S101:Types should be named in PascalCase", Justification = "Decisión de diseño")]
public class DispositivoItemViewModel : ParcialBaseViewModel
{
    private string _idDispositivo = string.Empty;
    private string _nombreDispositivo = string.Empty;
    private string _ultimoUso = string.Empty;
    private bool _esDispositivoActivo;
    private bool _esTablet;
    /// <summary>
    /// Eliminar and ActivarMenu take the item itself as parameter, so the owner knows which device
    /// the action is for.
    /// </summary>
    private IMvxAsyncCommand<DispositivoItemViewModel> _eliminarCommand;
    private IMvxAsyncCommand<DispositivoItemViewModel> _activarMenuCommand;
    private IMvxAsyncCommand _desactivarMenuCommand;
    /// <summary>
    /// Unlike the fields above, which start empty, these start as null or false until the owner
    /// sets them.
    /// </summary>
    private string eliminar;
    private bool menuVisible;
    private string ahora;

    /// <summary>
    /// Guarda le Id de un dispositivo
    /// </summary>
    public string IdDispositivo
    {
        get => _idDispositivo;
        set => SetProperty(ref _idDispositivo, value);
    }

    /// <summary>
    /// Guarda el Nombre legible de un dispositivo
    /// </summary>
    public string NombreDispositivo
    {
        get => _nombreDispositivo;
        set => SetProperty(ref _nombreDispositivo, value);
    }

    /// <summary>
    /// Guarda la fecha de ultima ejecución de la Apk en un dispositivo
    /// </summary>
    public string UltimoUso
    {
        get => _ultimoUso;
        set => SetProperty(ref _ultimoUso, value);
    }

    /// <summary>
    /// Indica si el dispositivo es el seleccionado para Notificaciones
    /// </summary>
    public bool EsDispositivoActivo
    {
        get => _esDispositivoActivo;
        set => SetProperty(ref _esDispositivoActivo, value);
    }

    /// <summary>
    /// Indica si el dispositivo es una Tablet
    /// </summary>
    public bool EsTablet
    {
        get => _esTablet;
        set => SetProperty(ref _esTablet, value);
    }

    /// <summary>
    /// Comando que ejecuta el proceso de eliminar un dispositivo
    /// </summary>
    public IMvxAsyncCommand<DispositivoItemViewModel> EliminarCommand
    {
        get => _eliminarCommand;
        set => SetProperty(ref _eliminarCommand, value);
    }

    /// <summary>
    /// Comando que ejecuta el proceso de abrir el menú del item del dispositivo
    /// </summary>
    public IMvxAsyncCommand<DispositivoItemViewModel> ActivarMenuCommand
    {
        get => _activarMenuCommand;
        set => SetProperty(ref _activarMenuCommand, value);
    }

    /// <summary>
    /// Comando que ejecuta el proceso de cerrar el menú del item del dispositivo
    /// </summary>
    public IMvxAsyncCommand DesactivarMenuCommand
    {
        get => _desactivarMenuCommand;
        set => SetProperty(ref _desactivarMenuCommand, value);
    }

    public string Eliminar
    {
        get => eliminar;
        set => SetProperty(ref eliminar, value);
    }

    /// <summary>
    /// Nothing in this class changes MenuVisible. The menu commands are external, so whoever runs
    /// them must set it.
    /// </summary>
    public bool MenuVisible
    {
        get => menuVisible;
        set => SetProperty(ref menuVisible, value);
    }

    public string Ahora
    {
        get => ahora;
        set => SetProperty(ref ahora, value);
    }
}
