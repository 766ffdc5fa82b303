/*
 * Shows the last step of a life-insurance contracting wizard. On initialization it fetches the
 * contracting receipt for the operation id passed in, saves it as a PDF, exposes the saved path
 * through Filepath and records a completed-step analytics state. Commands let the user fetch and
 * open the receipt again under a dated name, go to the summary screen with the same input, or
 * close through back navigation. Each failure path records an error analytics state and passes the
 * exception to HandleTalvotixError. IsBusy covers initialization and IsBusyDocumento covers the
 * receipt download, and each is cleared in a finally block.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using MvvmCross;
using MvvmCross.Commands;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSegurosVidaAppConfirmacionViewModel : BaseReturnableWizardViewModel<ContratacionSegurosVidaAppConfirmacionViewModelArgs>
    {
        private IMvxAsyncCommand _guardarJustificanteCommand;
        private IMvxAsyncCommand _VerResumenCommand;
        IMvxAsyncCommand cerrarCommand;
        private string filepath;

        /// <summary>
        /// Overrides the base wizard flag so that this step counts as a non-returnable checkpoint.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public ContratacionSegurosVidaAppConfirmacionViewModel()
        {
        }

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The receipt is requested by InputParameter.IdOperacion. A null result or a null
                // Documento leaves Filepath unset, and the success analytics still run.
                var resGet = await Mvx.IoCProvider.Resolve<TorteZa.Core.JaltatixManagers.Seguros.ISegurosVidaManager>().GetJustificanteContratacionSeguro(InputParameter.IdOperacion);
                var documentManager = Mvx.IoCProvider.Resolve<TorteZa.Core.Managers.IDocumentManager>();
                if (resGet != null && resGet.Documento != null)
                {
                    // The file is named NombreDocumento plus .pdf, so Justificante becomes
                    // Justificante.pdf. The returned path goes through the Filepath setter so that
                    // bindings are notified.
                    Filepath = await documentManager.SaveFileFromByteArray(resGet.Documento, resGet.NombreDocumento + ".pdf");
                }

                ConfirmacionFlat();

            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                // The second argument is true here and false in the command handlers, which tells
                // the shared error handler whether the failure came from initialization or from a
                // command.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");

            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The command is created on first access and then reused, so every binding sees the same
        /// instance.
        /// </summary>
        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ??= new MvxAsyncCommand(ExecuteGuardarJustificanteCommand, CanExecuteGuardarJustificanteCommand);

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;
                // The receipt is fetched again here instead of reusing the file saved during
                // Initialize.
                var resGet = await Mvx.IoCProvider.Resolve<TorteZa.Core.JaltatixManagers.Seguros.ISegurosVidaManager>().GetJustificanteContratacionSeguro(InputParameter.IdOperacion);
                if (resGet != null && resGet.Documento != null)
                {
                    // Today's date is appended as ddMMyyyy with no separators, giving names like
                    // Justificante_DDMMYYYY.pdf. The bare NombreDocumento is passed as the third
                    // argument.
                    await Mvx.IoCProvider.Resolve<TorteZa.Core.Managers.IDocumentManager>().OpenPdf(resGet.Documento, resGet.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", resGet.NombreDocumento);
                }
                else
                {
                    // When no document comes back, the service's RejectedMessage is shown in an
                    // alert with the shared error title and OK text.
                    await _navigationService.ShowAlertDialogAsync(resGet.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }

            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VerResumenCommand => _VerResumenCommand ??= new MvxAsyncCommand(ExecuteVerResumenCommand, CanExecuteVerResumenCommand);

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // The summary arguments copy the contract data, operation id, case id and
                // analytics data from this step's input, so the summary screen works on the same
                // operation.
                var nav = new ContratacionSegurosVidaAppResumenViewModelArgs() { ContratacionSeguros = InputParameter.ContratacionSeguros, IdOperacion = InputParameter.IdOperacion, CaseId = InputParameter?.CaseId, Flat = InputParameter?.Flat };
                await _navigationService.Navigate<ContratacionSegurosVidaAppResumenViewModel, ContratacionSegurosVidaAppResumenViewModelArgs>(nav);
            }
            catch (Exception ex)
            {
                ErrorFlat(ex);
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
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
        /// <summary>
        /// Closing reuses the back-navigation path, and that path here only delegates to the base
        /// wizard.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => cerrarCommand ??= new MvxAsyncCommand(ExecuteCerrarCommand);
        async Task ExecuteCerrarCommand()
        {
             await OnBackNavigation();
        }

        public string Filepath
        {
            get { return filepath; }
            set { this.SetProperty(ref filepath, value); }
        }

        #region AnalyticsHelpers
        /// <summary>
        /// Returns null because this screen builds its analytics itself in ConfirmacionFlat and
        /// ErrorFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion

        #region AnalyticsHelpers
        private void ConfirmacionFlat()
        {
            // Records the process as completed at step 6, with event 13 tagged by the transaction
            // id. Quantity, transaction id and origin come from InputParameter.Flat, and the
            // null-conditional chain yields null when the input or Flat is absent.
            TrackState(new DataLayerBuilder()
                        .WithSubsections("seguros", "contratacion seguro Ibervida Personal", "6 operacion ok")
                        .WithProductName("seguro Ibervida Personal")
                        .WithProductType("seguros")
                        .WithProcessStep("6")
                        .WithProcessType("contratacion")
                        .WithProcessName("contratacion seguro Ibervida Personal")
                        .WithProcessStatus("completado")
                        .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .WithEvent(13, InputParameter?.Flat?.TransactionId)
                        .Build());
        }
        private void ErrorFlat(Exception ex)
        {

            // Records the error state with a content type prefixed by error: and with the
            // exception's type and message as DataLayerBuilder derives them. Unlike the success
            // state, it sets no process step, status or event.
            TrackState(new DataLayerBuilder()
                        .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
                        .WithSubsections("seguros", "contratacion seguro Ibervida Personal", "error", DataLayerBuilder.GetErrorMessage(ex))
                        .WithProductName("seguro Ibervida Personal")
                        .WithProductType("seguros")
                        .WithProcessType("contratacion")
                        .WithProcessName("contratacion seguro Ibervida Personal")
                        .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                        .Build()); ;
        }
        #endregion
    }
}
