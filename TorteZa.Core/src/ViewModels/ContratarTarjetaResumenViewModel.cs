/*
 * Shows the summary step of a card-contracting wizard. Initialize copies the operation data from
 * InputParameter into bindable string properties, masking the card and account numbers and
 * formatting the contracting date two ways. Two download commands fetch a PDF for the operation id
 * through the card-contracting manager. They open it with the document manager, or show the
 * returned rejection message. Cancel, back navigation and the go-home button all run one command:
 * it asks the manager for an Opinator URL, closes the wizard, opens that URL in an internal web
 * view if it is non-empty, then returns to the root view.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ContratarTarjetaResumenViewModel : BaseReturnableWizardViewModel<ContratarTarjetaResumenViewModelArgs>
{
    /// <summary>
    /// Marks this step as a non-returnable checkpoint; cancel and back are redirected to
    /// VolverAInicioCommand further down.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    public ContratarTarjetaResumenViewModel()
    {
    }

    public override async Task Initialize()
    {
        // Runs before the try, so an exception from base initialization is not routed to
        // HandleTalvotixError.
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            TipoTarjeta = InputParameter?.DatosOperacion?.TipoTarjeta;
            // Falls back to an empty string if the masking converter returns null, whereas the
            // other fields stay null when DatosOperacion is missing.
            NumeroTarjeta = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(InputParameter?.DatosOperacion?.NumeroTarjeta) ?? "";
            // Interpolation turns nulls into empty text, so with no operation data this is " - "
            // rather than null.
            CuentaVinculada = $"{StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.DatosOperacion?.NumeroCuenta)} - {InputParameter?.DatosOperacion?.NombreCuenta}";
            DireccionEnvio = InputParameter?.DatosOperacion?.DireccionEnvio;
            NombreTitular = InputParameter?.DatosOperacion?.NombreTitular;
            NifTitular = InputParameter?.DatosOperacion?.NifTitular;

            // A bool property cannot take a null-conditional result, hence the explicit check;
            // without data ContratoINEVisible keeps its false default.
            if (InputParameter != null && InputParameter.DatosOperacion != null)
            {
                ContratoINEVisible = InputParameter.DatosOperacion.IndicadorContratoINE;
            }
            // Numeric day/month/year form; the null-conditional chain yields null when there is no
            // operation data.
            FechaContratacion = InputParameter?.DatosOperacion?.FechaContratacion.ToString("dd/MM/yyyy");
            // MMM gives the current culture's abbreviated month; every dot is stripped and the
            // text upper-cased, so an abbreviation such as "mar." becomes "MAR".
            Fecha = InputParameter?.DatosOperacion?.FechaContratacion.ToString("dd/MMM/yyyy").Replace(".","").ToUpper();
        }
        catch (Exception ex)
        {
            // Passes true as the second argument, unlike the command handlers, which pass only the
            // exception; IsBusy is cleared in finally either way.
            await HandleTalvotixError(ex, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private string _Fecha;
    public string Fecha
    {
        get => _Fecha;
        set => SetProperty(ref _Fecha, value);
    }

    private string _TipoTarjeta;
    public string TipoTarjeta
    {
        get => _TipoTarjeta;
        set => SetProperty(ref _TipoTarjeta, value);
    }

    private string _NumeroTarjeta;
    public string NumeroTarjeta
    {
        get => _NumeroTarjeta;
        set => SetProperty(ref _NumeroTarjeta, value);
    }

    private string _CuentaVinculada;
    public string CuentaVinculada
    {
        get => _CuentaVinculada;
        set => SetProperty(ref _CuentaVinculada, value);
    }

    private string _DireccionEnvio;
    public string DireccionEnvio
    {
        get => _DireccionEnvio;
        set => SetProperty(ref _DireccionEnvio, value);
    }

    private string _NombreTitular;
    public string NombreTitular
    {
        get => _NombreTitular;
        set => SetProperty(ref _NombreTitular, value);
    }

    private string _NifTitular;
    public string NifTitular
    {
        get => _NifTitular;
        set => SetProperty(ref _NifTitular, value);
    }

    private string _FechaContratacion;
    public string FechaContratacion
    {
        get => _FechaContratacion;
        set => SetProperty(ref _FechaContratacion, value);
    }

    private bool _ContratoINEVisible = false;
    public bool ContratoINEVisible
    {
        get => _ContratoINEVisible;
        set => SetProperty(ref _ContratoINEVisible, value);
    }

    private IMvxAsyncCommand _descargarContratoCommand;
    /// <summary>
    /// Created lazily on first access and cached, so bindings always see the same instance; the
    /// can-execute check always returns true.
    /// </summary>
    public IMvxAsyncCommand DescargarContratoCommand => _descargarContratoCommand ?? (_descargarContratoCommand = new MvxAsyncCommand(async () => await ExecuteDescargarContratoCommand(),() => CanExecuteDescargarContratoCommand()));

    private async Task ExecuteDescargarContratoCommand()
    {
        try
        {
            // IsBusyDocumento, separate from IsBusy, marks a document download in progress and is
            // reset in finally even on errors.
            IsBusyDocumento = true;

            // Fetches the contract document for the operation id carried in InputParameter.
            var contrato = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().ObtenerContratoContratacionTarjeta(InputParameter.IdOperacion);

            if (contrato != null && contrato.Documento != null)
            {
                // The file name is the document name, an underscore, today's date as ddMMyyyy and
                // ".pdf"; the document name is also passed as the third argument.
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(contrato.Documento, $"{contrato.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", contrato.NombreDocumento);
            }
            else
            {
                // Reached when no document came back; shows the result's RejectedMessage under a
                // localized error title with an Ok button.
                await _navigationService.ShowAlertDialogAsync(contrato.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    private bool CanExecuteDescargarContratoCommand()
    {
        return true;
    }

    private IMvxAsyncCommand _descargarInformacionINECommand;
    public IMvxAsyncCommand DescargarInformacionINECommand => _descargarInformacionINECommand ?? (_descargarInformacionINECommand = new MvxAsyncCommand(async () => await ExecuteDescargarInformacionINECommand(),() => CanExecuteDescargarInformacionINECommand()));

    private async Task ExecuteDescargarInformacionINECommand()
    {
        try
        {
            IsBusyDocumento = true;

            // Same flow as the contract download, but requests the INE document for the operation.
            var contrato = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().ObtenerDocumentoIneContratacionTarjeta(InputParameter.IdOperacion);

            if (contrato != null && contrato.Documento != null)
            {
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(contrato.Documento, $"{contrato.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", contrato.NombreDocumento);
            }
            else
            {
                await _navigationService.ShowAlertDialogAsync(contrato.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    private bool CanExecuteDescargarInformacionINECommand()
    {
        return true;
    }

    private IMvxAsyncCommand _descargarAnexoCommand;
    public IMvxAsyncCommand DescargarAnexoCommand => _descargarAnexoCommand ?? (_descargarAnexoCommand = new MvxAsyncCommand(async () => await ExecuteDescargarAnexoCommand(),() => CanExecuteDescargarAnexoCommand()));

    private async Task ExecuteDescargarAnexoCommand()
    {
    }

    private bool CanExecuteDescargarAnexoCommand()
    {
        return true;
    }

    private IMvxAsyncCommand _VolverAInicioCommand;
    public IMvxAsyncCommand VolverAInicioCommand => _VolverAInicioCommand ?? (_VolverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(),() => CanExecuteVolverAInicioCommand()));

    /// <summary>
    /// Filled by ShouldShowOpinatorWebPage and read by ShowOpinatorWebPage, so the fetch must
    /// happen before the page is shown.
    /// </summary>
    private string urlOpinator;
    /// <summary>
    /// Checked and cleared in ViewAppeared so the web page is shown at most once per flag set.
    /// </summary>
    private bool _pendingOpinator = false;

    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            IsBusy = true;

            // Must run first: it stores urlOpinator, which ShowOpinatorWebPage reads after the
            // wizard is closed.
            bool showOpinator = await ShouldShowOpinatorWebPage();

            // Order matters: close the wizard, optionally open the web page, then go to the root
            // view.
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));

            if (showOpinator)
            {
                await ShowOpinatorWebPage();
            }

            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteVolverAInicioCommand()
    {
        return true;
    }

    public override async Task<bool> OnCancelRequested()
    {
        // Cancel runs the same go-home flow and reports true once it has finished.
        await VolverAInicioCommand.ExecuteAsync();
        return true;
    }

    public override async Task OnBackNavigation()
    {
        // Back navigation also goes through the go-home flow instead of a previous wizard step.
        await VolverAInicioCommand.ExecuteAsync();
    }

    private async Task<bool> ShouldShowOpinatorWebPage()
    {
        try
        {
            // A failed fetch is reported and leaves urlOpinator at its earlier value (null on
            // first use), so the page is skipped unless an earlier call stored a URL.
            urlOpinator = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().GetOpinatorUrl();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        return !string.IsNullOrEmpty(urlOpinator);
    }

    private async Task ShowOpinatorWebPage()
    {
        try
        {
            string url = urlOpinator;
            // Uses the InternalWeb action with this screen's Title and the stored URL.
            Navigate(Title, TipoAccion.InternalWeb, url, string.Empty, false);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    /// <summary>
    /// Overrides a void lifecycle hook, so it is async void and the caller cannot await the
    /// navigation it starts.
    /// </summary>
    public override async void ViewAppeared()
    {
        base.ViewAppeared();

        if (_pendingOpinator)
        {
            _pendingOpinator = false;
            // Mirrors the go-home flow: close the wizard first, then show the page using the URL
            // already in urlOpinator.
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            await ShowOpinatorWebPage();
        }
    }

}
}
