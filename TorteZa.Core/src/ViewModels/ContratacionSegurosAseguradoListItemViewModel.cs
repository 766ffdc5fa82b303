/*
 * Holds the editable data for one insured person in a list of insured people, exposing each field
 * as a bindable property. Relationship and sex are chosen through commands that validate or narrow
 * the input before storing it. The birth date is picked through a dialog service resolved at run
 * time, and a formatted text copy of it is kept in step with the stored date. Setting the ID
 * number always clears its format error message, so a new entry starts with no stale error.
 */
namespace TorteZa.Core.ViewModels
{
  using TorteZa.Core.Services;
  using MvvmCross;
  using MvvmCross.Commands;
  using MvvmCross.Localization;
  using System;
  using System.Collections.Generic;
  using System.Threading.Tasks;

  public class ContratacionSegurosAseguradoListItemViewModel : ParcialBaseViewModel
  {
    /// <summary>
    /// Supplied from outside rather than built here, and typed to take this item, so one command
    /// can serve every row and receive the row it acts on.
    /// </summary>
    private IMvxCommand<ContratacionSegurosAseguradoListItemViewModel> _eliminarAsegurado;

    private string _titulo = string.Empty;
    private string _nombre = string.Empty;
    private string _apellidos = string.Empty;
    private string _dni = string.Empty;
    private string _errorFormatoDni = string.Empty;
    /// <summary>
    /// Options offered for the relationship choice; this class never fills it, so it stays null
    /// until a caller assigns it.
    /// </summary>
    private IDictionary<string, string> _parentescos;
    private KeyValuePair<string, string> _parentescoSeleccionado;
    private IMvxCommand<KeyValuePair<string, string>> _seleccionarParentescoCommand;
    /// <summary>
    /// Null means no sex has been chosen yet. The command below only ever stores true or false, so
    /// once a choice is made the command cannot return it to null.
    /// </summary>
    private bool? _sexoMasculino;
    private IMvxCommand<bool> _seleccionarSexoCommand;

    private DateTime? _fechaNacimiento;
    private IMvxAsyncCommand _seleccionarFechaNacimientoCommand;

    public IMvxCommand<ContratacionSegurosAseguradoListItemViewModel> EliminarAsegurado
    {
      get => _eliminarAsegurado;
      set => SetProperty(ref _eliminarAsegurado, value);
    }

    public string Titulo
    {
      get => _titulo;
      set => SetProperty(ref _titulo, value);
    }

    public string Nombre
    {
      get => _nombre;
      set => SetProperty(ref _nombre, value);
    }

    public string Apellidos
    {
      get => _apellidos;
      set => SetProperty(ref _apellidos, value);
    }

    public IDictionary<string, string> Parentescos
    {
      get => _parentescos;
      set => SetProperty(ref _parentescos, value);
    }

    public KeyValuePair<string, string> ParentescoSeleccionado
    {
      get => _parentescoSeleccionado;
      set => SetProperty(ref _parentescoSeleccionado, value);
    }

    public IMvxCommand<KeyValuePair<string, string>> SeleccionarParentescoCommand
    {
      // The command is created on the first read and cached in the field, so every later read
      // returns the same instance.
      get => _seleccionarParentescoCommand ?? (_seleccionarParentescoCommand = new MvxCommand<KeyValuePair<string, string>>(
        opcion => ExecuteSeleccionarParentescoCommand(opcion),
        opcion => CanExecuteSeleccionarParentescoCommand(opcion)));
    }

    private void ExecuteSeleccionarParentescoCommand(KeyValuePair<string, string> opcion)
    {
      ParentescoSeleccionado = opcion;
    }

    /// <summary>
    /// Rejects an option whose key is null or empty; a default KeyValuePair has a null key, so an
    /// uninitialised option can never be selected.
    /// </summary>
    private bool CanExecuteSeleccionarParentescoCommand(KeyValuePair<string, string> opcion)
    {
      return !string.IsNullOrEmpty(opcion.Key);
    }

    public bool? SexoMasculino
    {
      get => _sexoMasculino;
      set => SetProperty(ref _sexoMasculino, value);
    }

    public IMvxCommand<bool> SeleccionarSexoCommand
    {
      get => _seleccionarSexoCommand ?? (_seleccionarSexoCommand = new MvxCommand<bool>(
        sexoMasculino => ExecuteSeleccionarSexoCommand(sexoMasculino)));
    }

    private void ExecuteSeleccionarSexoCommand(bool sexoMasculino)
    {
      SexoMasculino = sexoMasculino;
    }

    public string Dni
    {
      get => _dni;
      // The error is cleared on every assignment, even when SetProperty finds the value unchanged,
      // so any edit to the ID number removes the previous format message.
      set
      {
        SetProperty(ref _dni, value);
        ErrorFormatoDni = string.Empty;
      }
    }

    public string ErrorFormatoDni
    {
      get => _errorFormatoDni;
      set => SetProperty(ref _errorFormatoDni, value);
    }

    public DateTime? FechaNacimiento
    {
      get => _fechaNacimiento;
      // FechaNacimientoString is computed rather than stored, so its change must be raised by hand
      // here; without it a bound label would keep showing the old date.
      set
      {
        SetProperty(ref _fechaNacimiento, value);
        RaisePropertyChanged(() => FechaNacimientoString);
      }
    }

    /// <summary>
    /// Null when no date is set. A date of 5 March 1990 gives "05/03/1990", though "/" is replaced
    /// by the current culture's date separator.
    /// </summary>
    public string FechaNacimientoString => FechaNacimiento?.ToString("dd/MM/yyyy");

    public IMvxAsyncCommand SeleccionarFechaNacimientoCommand
    {
      get => _seleccionarFechaNacimientoCommand ?? (_seleccionarFechaNacimientoCommand = new MvxAsyncCommand(
        async () => await ExecuteSeleccionarFechaNacimientoCommand()));
    }

    /// <summary>
    /// Looks up the dialog service from the IoC container on each run rather than holding it in a
    /// field.
    /// </summary>
    private async Task ExecuteSeleccionarFechaNacimientoCommand()
    {
      try
      {
        var dialogService = Mvx.IoCProvider.Resolve<IDialogService>();
        // The picker caps selection at the current moment so no future birth date can be chosen,
        // and opens on the stored date, or on today when none is set.
        var dateResult = await dialogService.DatePickerAsync(new DatePickerDialogConfig
        {
          CancelText = GetLocalizedSharedText("Cancelar"),
          OkText = GetLocalizedSharedText("Aceptar"),
          IsCancellable = true,
          MaximumDate = DateTime.Now,
          SelectedDate = FechaNacimiento is { } fechaNacimiento ? fechaNacimiento : DateTime.Now,
        });

        // A null result leaves the stored date untouched, so an existing value survives if the
        // dialog returns no date.
        if (dateResult != null)
        {
          FechaNacimiento = dateResult;
        }
      }
      catch (Exception)
      {
        // Any failure, including failing to resolve the service, clears the birth date instead of
        // letting the exception escape the command.
        FechaNacimiento = null;
      }
    }
  }
}
