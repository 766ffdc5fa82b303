/*
 * Filter dialog for the account address book with two options, plain accounts and trusted
 * accounts. Initialize pre-selects options from the filter passed in. The select commands make the
 * options mutually exclusive. FiltrarCommand builds a new AgendaCuentasFiltroItemViewModel listing
 * the chosen options and closes the dialog with it as the result. Cancel and back close it with
 * the original filter object instead. Filtrar and Limpiar are enabled only while at least one
 * option is selected, and both selection setters keep that in step.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels.AgendaCuentas.Parcial;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Carries the filter currently applied by the caller. It may be null when no filter exists yet.
/// </summary>
public class AgendaCuentasFiltroViewModelArgs : BaseViewModelArgs
{
    public AgendaCuentasFiltroItemViewModel Filtros { get; set; }
}

public class AgendaCuentasFiltroViewModel : BaseReturnableWizardViewModel<AgendaCuentasFiltroViewModelArgs, AgendaCuentasFiltroItemViewModel>
{
    #region Campos

    /// <summary>
    /// Kept unchanged so cancel and back can return exactly what was received, including null.
    /// </summary>
    private AgendaCuentasFiltroItemViewModel filtroResultOrigen;
    private bool _CuentasSeleccionado;
    private bool _CuentasConfianzaSeleccionado;
    private IMvxCommand _SeleccionarCuentasCommand;
    private IMvxCommand _SeleccionarCuentasConfianzaCommand;
    private IMvxAsyncCommand _filtrarCommand;
    private IMvxAsyncCommand _limpiarFiltrosCommand;

    #endregion Campos

    #region Propiedades

    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => true;

    #endregion Propiedades

    #region Constructors

    public AgendaCuentasFiltroViewModel()
    {
    }

    #endregion Constructors

    #region Metodos Overrided

    /// <summary>
    /// Initialize view model
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();
       
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");

            filtroResultOrigen = InputParameter?.Filtros;

            // Only true flags are copied, and the defaults are already false. A null filter
            // therefore leaves both options off and both commands disabled.
            if (filtroResultOrigen != null)
            {
                if (filtroResultOrigen.CuentasSeleccionado)
                    CuentasSeleccionado = true;
                if (filtroResultOrigen.CuentasConfianzaSeleccionado)
                    CuentasConfianzaSeleccionado = true;
            }
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    #endregion Metodos Overrided

    #region Propiedades

    public bool CuentasSeleccionado
    {
        get => _CuentasSeleccionado;
        set
        {
            // Both setters refresh both commands, because each CanExecute depends on the two flags
            // together.
            SetProperty(ref _CuentasSeleccionado, value);
            FiltrarCommand.RaiseCanExecuteChanged();
            LimpiarFiltrosCommand.RaiseCanExecuteChanged();
        }
    }

    public bool CuentasConfianzaSeleccionado
    {
        get => _CuentasConfianzaSeleccionado;
        set
        {
            SetProperty(ref _CuentasConfianzaSeleccionado, value);
            FiltrarCommand.RaiseCanExecuteChanged();
            LimpiarFiltrosCommand.RaiseCanExecuteChanged();
        }
    }

    public IMvxCommand SeleccionarCuentasCommand => _SeleccionarCuentasCommand ??= new MvxCommand(ExecuteSeleccionarCuentasCommand);

    /// <summary>
    /// Choosing one option clears the other. Example: with trusted accounts selected, this leaves
    /// CuentasSeleccionado true and CuentasConfianzaSeleccionado false.
    /// </summary>
    private void ExecuteSeleccionarCuentasCommand()
    {
        CuentasSeleccionado = true;
        CuentasConfianzaSeleccionado = false;
    }

    public IMvxCommand SeleccionarCuentasConfianzaCommand => _SeleccionarCuentasConfianzaCommand ??= new MvxCommand(ExecuteSeleccionarCuentasConfianzaCommand);

    private void ExecuteSeleccionarCuentasConfianzaCommand()
    {
        CuentasConfianzaSeleccionado = true;
        CuentasSeleccionado = false;
    }

    public IMvxAsyncCommand FiltrarCommand =>
        _filtrarCommand ??= new MvxAsyncCommand(
            async () => await ExecuteFiltrarCommand(),
            CanExecuteFiltrarCommand);

    private async Task ExecuteFiltrarCommand()
    {
        try
        {
            // A fresh object is built instead of changing filtroResultOrigen, so a later cancel
            // elsewhere still sees the untouched original.
            var filtroItemViewModel = new AgendaCuentasFiltroItemViewModel();

            filtroItemViewModel.FiltrosAplicados = new ObservableCollection<KeyValueString>();

            if (CuentasSeleccionado)
            {
                // Each selected option adds one entry with a fixed Key. Both entries are added
                // when both flags are true, which can happen when the incoming filter had both
                // set.
                filtroItemViewModel.FiltrosAplicados.Add(new KeyValueString { Key = "Cuentas", Value = "Cuentas" });
                filtroItemViewModel.CuentasSeleccionado = CuentasSeleccionado;
            }
            if (CuentasConfianzaSeleccionado)
            {
                filtroItemViewModel.FiltrosAplicados.Add(new KeyValueString { Key = "CuentasConfianza", Value = "Cuentas de confianza" });
                filtroItemViewModel.CuentasConfianzaSeleccionado = CuentasConfianzaSeleccionado;
            }

            // Closing with the item hands it back to the caller as this view model's result.
            await _navigationService.Close(this, filtroItemViewModel);
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception);
        }
    }

    private bool CanExecuteFiltrarCommand()
    {
        return CuentasSeleccionado || CuentasConfianzaSeleccionado;
    }

    public IMvxAsyncCommand LimpiarFiltrosCommand =>
        _limpiarFiltrosCommand ??= new MvxAsyncCommand(
            async () => await ExecuteLimpiarFiltrosCommand(),
            CanExecuteLimpiarFiltrosCommand);

    private async Task ExecuteLimpiarFiltrosCommand()
    {
        try
        {
            // The chained assignment sets CuentasConfianzaSeleccionado and then
            // CuentasSeleccionado to false. Both setters run, so Filtrar and Limpiar become
            // disabled while the dialog stays open.
            CuentasSeleccionado = CuentasConfianzaSeleccionado = false;
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception);
        }
    }

    private bool CanExecuteLimpiarFiltrosCommand()
    {
        return CuentasSeleccionado || CuentasConfianzaSeleccionado;
    }

    #endregion Propiedades

    #region Metodos

    /// <summary>
    /// Cancel discards any selection changes and returns the filter received at start, which may be
    /// null.
    /// </summary>
    public override Task<bool> OnCancelRequested()
        => _navigationService.Close(this, filtroResultOrigen);

    /// <summary>
    /// Back behaves like cancel and returns the original filter rather than the current selection.
    /// </summary>
    public override async Task OnBackNavigation()
        => await _navigationService.Close(this, filtroResultOrigen);

    #endregion Metodos
}
