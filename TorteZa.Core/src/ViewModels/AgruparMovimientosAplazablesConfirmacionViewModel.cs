/*
 * Drives the confirmation step shown after several deferrable movements have been grouped. It gets
 * its IAplazarOperacionManager from the MvvmCross IoC container. Initialize fills the description
 * from the deferral summary held by that manager. Cancel, back navigation and the close command
 * all end in one reset to the root view. VerResumenCommand passes the grouped movements and the
 * Flat value on to the summary screen.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Empty subclass that gives the movement summary screen its own argument type for typed
/// navigation.
/// </summary>
public class ResumenAplazarMovimientoViewModelArg : ResumenAplazarOperacionBaseViewModelArg { }
#region Grouping

public class AgruparMovimientosAplazablesConfirmacionViewModelArgs : BaseViewModelArgs
{
    /// <summary>
    /// The setter is internal, so only code in this assembly can fill the list of grouped
    /// movements.
    /// </summary>
    public List<AgruparMovimientoItemViewModel>? MovimientosAplazados { get; internal set; }
}

public class AgruparMovimientosAplazablesConfirmacionViewModel : BaseReturnableWizardViewModel<AgruparMovimientosAplazablesConfirmacionViewModelArgs>
{
    protected readonly IAplazarOperacionManager _aplazarOperacionesManager;

    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => true;

    public AgruparMovimientosAplazablesConfirmacionViewModel()
    {
        // Resolved in the parameterless constructor rather than injected, so the IoC container
        // must already have IAplazarOperacionManager registered when this view model is created.
        _aplazarOperacionesManager = Mvx.IoCProvider.Resolve<IAplazarOperacionManager>();
    }

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            // IsBusy is cleared in the finally block, so it resets even when the manager call or
            // the formatting throws.
            IsBusy = true;
            Title = GetLocalizedText("Title");
            var datosOperacionFirmada = _aplazarOperacionesManager.GetDatosAplazamientoResumen();
            // PlazoMeses fills the localized text's format placeholder; with PlazoMeses 6, a "{0}"
            // in the text becomes "6".
            Descripcion = string.Format(GetLocalizedText("Descripcion"), datosOperacionFirmada.PlazoMeses);
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception);
        }
        finally
        {
            IsBusy = false;
        }
    }

    string _descripcion;

    public string Descripcion
    {
        get => _descripcion;
        set => SetProperty(ref _descripcion, value);
    }

    IMvxAsyncCommand _cerrarCommand;

    /// <summary>
    /// The command is created lazily on first access and then cached in _cerrarCommand, so every
    /// caller shares one instance.
    /// </summary>
    public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(ExecuteCerrarCommand, CanExecuteCerrarCommand);
    private async Task ExecuteCerrarCommand()
    {
        try
        {
            // RootViewPresentationHint asks the presenter to go back to the root view, which
            // leaves the whole deferral flow.
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, false);
        }
    }
    private bool CanExecuteCerrarCommand()
    {
        return true;
    }

    public override async Task<bool> OnCancelRequested()
    {
        // Cancelling runs the same close path, and true is returned once it completes.
        await CerrarCommand.ExecuteAsync(null);
        return true;
    }

    public override async Task OnBackNavigation()
    {
        // Back navigation also closes the flow instead of going to the previous step.
        await CerrarCommand.ExecuteAsync(null);
    }

    IMvxAsyncCommand _verResumenCommand;

    // Interin-Aplazar interno - Ver resumen - Comando
    public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ??= new MvxAsyncCommand(ExecuteVerResumenCommand, CanExecuteVerResumenCommand);

    private async Task ExecuteVerResumenCommand()
    {
        try
        {
            // When InputParameter is null, the null-conditional accesses make both arguments null
            // rather than throwing.
            var args = new AgruparMovimientosAplazablesResumenViewModelArgs
            {
                MovimientosAplazados = InputParameter?.MovimientosAplazados,
                Flat = InputParameter?.Flat
            };
            await _navigationService.Navigate<AgruparMovimientosAplazablesResumenViewModel, AgruparMovimientosAplazablesResumenViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteVerResumenCommand()
    {
        return true;
    }
}

/// <summary>
/// Arguments for a detail screen: the chosen account together with the movements already grouped
/// for deferral.
/// </summary>
public class AgruparMovimientosAplazablesDetalleViewModelArgs : BaseViewModelArgs
{
    public AgruparMovimientoCuentaListItem CuentaSeleccionada { get; set; }
    public List<AgruparMovimientoItemViewModel> MovimientosAplazados { get; set; }
}
#endregion Grouping
