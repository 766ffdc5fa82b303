/*
 * Drives the last confirmation screen of a card payment-mode change. On initialization it decides
 * whether the contract can be downloaded, then fetches and opens that contract as a PDF on
 * request. It also offers navigation to a summary or back to the start. ContratoVisible is the
 * shared state that links initialization to whether the download command can run. Cancel and back
 * requests both reuse the start command, so every exit from this screen takes the same path.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class CambioModalidadTarjetaConfirmacionViewModel : BaseWizardViewModel<CambioModalidadTarjetaConfirmacionViewModelArg>
    {
        private bool _ContratoVisible;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                Title = GetLocalizedText("Title");

                IsBusy = true;

                // Visible only when the INE document status for the payment-mode change exists and
                // is anything other than NoDocumentacion. A null InputParameter or a null response
                // gives false here rather than throwing, because the whole chain is
                // null-conditional.
                ContratoVisible = InputParameter?.InfoDocumentoIneTarjetaResponse?.INECambioModalidaPago is not null &&
                                  InputParameter?.InfoDocumentoIneTarjetaResponse?.INECambioModalidaPago != Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos.TipoSituacionDocumentoIne.NoDocumentacion;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, nombreOperacion: "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public bool ContratoVisible
        {
            get => _ContratoVisible;
            set
            {
                SetProperty(ref _ContratoVisible, value);
                // Reading DescargarContratoCommand here creates the command on first use.
                // Re-querying CanExecute keeps any bound download button in step with the new
                // value, since CanExecuteDescargarContratoCommand simply returns this property.
                DescargarContratoCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand? _descargarContratoCommand;
        public IMvxAsyncCommand DescargarContratoCommand => _descargarContratoCommand ?? (_descargarContratoCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteDescargarContratoCommand();
        }, () =>
        {
            return CanExecuteDescargarContratoCommand();
        }));

        /// <summary>
        /// Resolves both managers from the IoC container on each call, downloads the contract for
        /// this operation and card number, and opens the Base64-decoded bytes as a PDF. Any failure
        /// goes to the shared error handler, including a null InputParameter or a FormatException
        /// from invalid Base64. IsBusyDocumento is cleared in finally either way.
        /// </summary>
        private async Task ExecuteDescargarContratoCommand()
        {
            try
            {
                IsBusyDocumento = true;

                ITarjetasOperatoriaManager _tarjetasManager = Mvx.IoCProvider!.Resolve<ITarjetasOperatoriaManager>();

                IDocumentManager _documentManager = Mvx.IoCProvider!.Resolve<IDocumentManager>();

                GetContratoCambioModalidadPagoTarjetaV2Response response = await _tarjetasManager.GetContratoCambioModalidadPagoTarjeta(InputParameter!.IdOperacion, InputParameter!.ModalidadTarjeta!.Numero!);

                string nombreDoc = response.NombreDocumento;
                // The check is case-insensitive through ToUpper. For example, "Contrato.Pdf" is
                // kept as it is, while "contrato" becomes "contrato.pdf".
                if (!nombreDoc.ToUpper().EndsWith(".PDF"))
                {
                    nombreDoc += ".pdf";
                }

                // The file name is prefixed with the current date as eight digits (day, month,
                // four-digit year) and an underscore. The title keeps the server's name without
                // any added extension.
                await _documentManager.OpenPdf(rawdoc: Convert.FromBase64String(s: response.Documento), filename: $"{DateTime.Now.ToString("ddMMyyyy")}_{nombreDoc}", title: response.NombreDocumento);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, nombreOperacion: "Client Operation");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteDescargarContratoCommand()
        {
            return ContratoVisible;
        }

        private IMvxAsyncCommand? _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteVerResumenCommand();
        }));

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Only the selected card modality is passed to the summary screen; the operation
                // id and INE data are not forwarded.
                CambioModalidadTarjetaResumenViewModelArg args = new CambioModalidadTarjetaResumenViewModelArg
                {
                    ModalidadTarjeta = InputParameter?.ModalidadTarjeta
                };
                await _navigationService.Navigate<CambioModalidadTarjetaResumenViewModel, CambioModalidadTarjetaResumenViewModelArg>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, nombreOperacion: "Client Operation");
            }
        }

        private IMvxAsyncCommand? _irAInicioCommand;
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteIrAInicioCommand();
        }));

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, nombreOperacion: "Client Operation");
            }
        }

        /// <summary>
        /// Always reports true once the start command has finished. Errors inside that command are
        /// caught by its own handler, so none reach the caller.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await IrAInicioCommand.ExecuteAsync();
            return true;
        }

        public override async Task OnBackNavigation()
        {
            await IrAInicioCommand.ExecuteAsync();
        }
    }
}
