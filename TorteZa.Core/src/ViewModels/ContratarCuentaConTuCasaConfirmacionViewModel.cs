/*
 * Runs the final, completed step of the account contracting flow. On initialization it sets the
 * title and sends a step-4 analytics state. Afterwards it offers commands to view or save the
 * signed receipt, open the summary screen, or close. Both receipt commands share the justificante
 * field, so whichever runs first fetches the receipt for the operation id in the input arguments,
 * and later runs of either command reuse it without another request. Viewing toggles
 * IsBusyDocumento while saving toggles IsBusy. Each command passes failures to HandleTalvotixError
 * with false, whereas initialization passes true.
 */
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this screen. IdOperacion is a string here and each use parses it with new Guid, so
    /// a null value throws ArgumentNullException and a malformed one throws FormatException; both
    /// land in the calling command's catch.
    /// </summary>
    public class ContratarCuentaConTuCasaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public string IdOperacion { get; set; }
    }

    public class ContratarCuentaConTuCasaConfirmacionViewModel : BaseWizardViewModel<ContratarCuentaConTuCasaConfirmacionViewModelArgs>
    {
        private readonly IContratarCuentaConTuCasaManager _contratarCuentaConTuCasaManager;
        private readonly IDocumentManager _documentManager;
        /// <summary>
        /// Receipt cached across both receipt commands; null means it has not been fetched yet.
        /// </summary>
        private GetJustificanteAltaCuentaConTuCasaResponse justificante;

        public ContratarCuentaConTuCasaConfirmacionViewModel()
        {
            _contratarCuentaConTuCasaManager = MvvmCross.Mvx.IoCProvider.Resolve<IContratarCuentaConTuCasaManager>();
            _documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                ConfirmacionCuentaConTuCasaFlat();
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

        IMvxAsyncCommand _verJustificanteCommand;
        public IMvxAsyncCommand VerJustificanteCommand => _verJustificanteCommand ??= new MvxAsyncCommand(async () => await ExecuteVerJustificanteCommand());

        private async Task ExecuteVerJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;
                if (justificante is null)
                {
                    // The 3500 ms wait and the fetch happen only while nothing is cached. Once a
                    // response object is stored, even one with no bytes, later calls go straight
                    // to the check below.
                    await Task.Delay(3500);
                    justificante = await _contratarCuentaConTuCasaManager.ObtenerJustificanteFirma(new Guid(InputParameter.IdOperacion));
                }
                // Opening needs a non-null response with a non-empty byte array; otherwise the
                // command ends without opening anything.
                if (justificante is not null && justificante.Justificante is not null && justificante.Justificante.Any())
                {
                    // The file name is NombreDocumento, an underscore, today's local date as day,
                    // month and four-digit year with no separators, then .pdf; NombreDocumento
                    // alone is also passed as the third argument.
                    await _documentManager.OpenPdf(justificante.Justificante, $"{justificante.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", justificante.NombreDocumento);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ??= new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand());

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusy = true;
                if (justificante is null)
                {
                    // Unlike the view command, saving shows a localized loading text during the
                    // wait and fetch, and clears it once the fetch returns.
                    CargandoStr = GetLocalizedText("GenerandoJustificante");
                    await Task.Delay(3500);
                    justificante = await _contratarCuentaConTuCasaManager.ObtenerJustificanteFirma(new Guid(InputParameter.IdOperacion));
                    CargandoStr = string.Empty;
                }
                if (justificante is not null && justificante.Justificante is not null && justificante.Justificante.Any())
                {
                    // Saves under NombreDocumento alone, with no date suffix or extension added
                    // here, unlike the viewer.
                    await _documentManager.SaveFileFromByteArray(justificante.Justificante, justificante.NombreDocumento);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ??= new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(), CanExecuteVerResumenCommand);

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Builds the summary arguments from the parsed operation id and the same Flat
                // tracking data this screen received.
                var args = new ContratarCuentaConTuCasaResumenViewModelArgs
                {
                    IdOperacion = new Guid(InputParameter.IdOperacion),
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<ContratarCuentaConTuCasaResumenViewModel, ContratarCuentaConTuCasaResumenViewModelArgs>(args);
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
        
        public override Task OnBackNavigation()
        {
            return base.OnBackNavigation();
        }

        IMvxAsyncCommand cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand());

        /// <summary>
        /// Closing reuses OnBackNavigation, so it behaves exactly like back navigation.
        /// </summary>
        private async Task ExecuteCerrarCommand() => await OnBackNavigation();

        /// <summary>
        /// Returns null; this screen's analytics is sent through TrackState in
        /// ConfirmacionCuentaConTuCasaFlat instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends the completed-process state for step 4 with event 13. TransactionId, ProcessTerm
        /// and ProcessOrigin come from Flat and are null when InputParameter or Flat is null.
        /// </summary>
        private void ConfirmacionCuentaConTuCasaFlat()
        {
            TrackState(new DataLayerBuilder()
                 .WithSubsections(
                     "cuentas",
                     "contratacion cuenta con tu casa",
                     "4 operacion ok",
                     "",
                     "",
                     ""
                 )
                 .WithProductName("cuenta con tu casa")
                 .WithProductType("cuentas")
                 .WithProductCode("")
                 .WithTransactionID(InputParameter?.Flat?.TransactionId)
                 .WithProcessStep("4")
                 .WithProcessType("contratacion")
                 .WithProcessName("contratacion cuenta con tu casa")
                 .WithProcessStatus("completado")
                 .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                 .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                 .WithEvent(13, InputParameter?.Flat?.TransactionId)
                 .Build());
        }
    }
}
