/*
 * Shows a read-only summary of one tax operation at the end of a wizard. Initialize takes the
 * operation detail from the wizard arguments, stamps the current date as the operation date and
 * picks a localized label from the operation's EsDomiciliado flag. Cancel and back navigation both
 * run VolverAInicioCommand, which asks the navigation service for a RootViewPresentationHint. The
 * view model is flagged as a non-returnable checkpoint, so its own overrides decide where the user
 * goes next.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;
public class GestionAnulacionImpuestosResumenViewModel : BaseReturnableWizardViewModel<GestionAnulacionImpuestosResumenViewModelArgs>
{
    #region Propiedades privadas

    private string _FechaOperacion;
    private ImpuestoDetalleItemViewModel _datosImpuestoOperacion;
    private string _Domiciliacion;
    #endregion
    /// <summary>
    /// Tells the wizard base that this step is a non-returnable checkpoint; back navigation from
    /// here is redefined in OnBackNavigation below.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => true;

    public override bool UsarAspaParaCancelar => true;

    public GestionAnulacionImpuestosResumenViewModel() { }

    #region Metodos
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            DatosImpuestoOperacion = InputParameter?.DatosImpuestoOperacion;

            // The format depends on the current culture, and Replace strips the dot that some
            // cultures add to abbreviated month names. For example, a month shown as "ene."
            // becomes "ene", and ToUpper then gives "ENE".
            FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();

            // Runs after DatosImpuestoOperacion is assigned, because the label depends on its
            // EsDomiciliado flag. Any exception goes to HandleTalvotixError with true, and IsBusy
            // is cleared in finally either way.
            Domiciliacion = DatosImpuestoOperacion.EsDomiciliado ? GetLocalizedText("Domiciliada") : GetLocalizedText("NoDomiciliada");
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, true);
        }
        finally
        {
            IsBusy = false;
        }
    }
    #endregion

    #region Propiedades Binding
    public string FechaOperacion
    {
        get
        {
            return _FechaOperacion;
        }
        set
        {
            SetProperty(ref _FechaOperacion, value);
        }
    }

    public ImpuestoDetalleItemViewModel DatosImpuestoOperacion
    {
        get
        {
            return _datosImpuestoOperacion;
        }
        private set
        {
            SetProperty(ref _datosImpuestoOperacion, value);
        }
    }

    public string Domiciliacion
    {
        get
        {
            return _Domiciliacion;
        }
        set
        {
            SetProperty(ref _Domiciliacion, value);
        }
    }
    #endregion

    #region Commandos
    private IMvxAsyncCommand _volverAInicioCommand;

    public IMvxAsyncCommand VolverAInicioCommand
    {
        get
        {
            // The command is built on first access and cached. The final false argument disallows
            // concurrent execution in MvvmCross, so a second tap while the presentation change is
            // pending does not start another run.
            _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteVolverAInicioCommand();
                },
                () =>
                {
                    return CanExecuteVolverAInicioCommand();
                },
                false);
            return _volverAInicioCommand;
        }
    }

    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            // An exception from the presentation change is passed to HandleTalvotixError with
            // false rather than escaping the command.
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteVolverAInicioCommand()
    {
        return true;
    }
    #endregion

    #region Overrides
    /// <summary>
    /// Cancel reuses VolverAInicioCommand, so leaving this summary always heads to the root
    /// presentation; true is returned once that command has finished.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        await VolverAInicioCommand.ExecuteAsync();

        return true;
    }

    /// <summary>
    /// Back navigation runs the same command as cancel, so both exits behave identically.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await VolverAInicioCommand.ExecuteAsync();
    }
    #endregion
}
