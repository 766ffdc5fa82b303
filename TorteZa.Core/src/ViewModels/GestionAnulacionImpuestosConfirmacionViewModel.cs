/*
 * Runs the last screen of the tax-payment cancellation flow, which the signature screen opens once
 * the cancellation is accepted. On start it fetches the cancellation receipt for
 * InputParameter.IdOperacion and, if the response has receipt bytes, saves them as a PDF and
 * stores the path in Filepath. GuardarJustificanteCommand fetches the same receipt again and opens
 * it as a PDF, or shows the server's rejection message. VerResumenCommand opens the summary screen
 * with the operation data passed in. IrAInicioCommand returns to the root view, and both the
 * cancel and back actions run it instead of going back a step.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using TorteZa.Core.Managers;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class GestionAnulacionImpuestosConfirmacionViewModel : BaseReturnableWizardViewModel<GestionAnulacionImpuestosConfirmacionViewModelArgs>
    {
        public GestionAnulacionImpuestosConfirmacionViewModel()
        {
            
        }

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #region Init

        public override async Task Initialize()
        {
            // The base initialisation runs outside the try block, so its exceptions are not
            // handled by this method.
            await base.Initialize();
            try
            {
                // The finally block clears IsBusy again, whether the receipt download succeeds or
                // fails.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                var responseGetJustificanteAnulacionPagoTasasTributosRecibos = await Mvx.IoCProvider.Resolve<IImpuestosManager>().GetJustificanteAnulacionPagoTasasTributosRecibos(InputParameter.IdOperacion);

                // If the response or its receipt bytes are null, Filepath stays unset and no
                // message is shown.
                if (responseGetJustificanteAnulacionPagoTasasTributosRecibos != null && responseGetJustificanteAnulacionPagoTasasTributosRecibos.Justificante != null)
                {
                    // The file name is the receipt's Nombre plus ".pdf", so a Nombre of "recibo"
                    // gives "recibo.pdf".
                    Filepath = await _documentManager.SaveFileFromByteArray(responseGetJustificanteAnulacionPagoTasasTributosRecibos.Justificante, responseGetJustificanteAnulacionPagoTasasTributosRecibos.Nombre + ".pdf");
                }

            }
            catch (Exception ex)
            {
                // Errors here go to the shared handler with its default second argument, while the
                // command handlers below pass false.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region GUARDAR JUSTIFICANTE

        private IMvxAsyncCommand _guardarJustificanteCommand;
        /// <summary>
        /// The command is built on first read and cached, so every binding gets the same instance,
        /// and its CanExecute check always allows it.
        /// </summary>
        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(async () => { await ExecuteGuardarJustificanteCommand(); }, () => CanExecuteGuardarJustificanteCommand()));

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // This busy flag is IsBusyDocumento, not the IsBusy used during start-up, and the
                // finally block always clears it.
                IsBusyDocumento = true;
                // The receipt is downloaded again here rather than read from the file saved during
                // Initialize.
                GetJustificanteAnulacionPagoTasasTributosRecibosResponse getJustificanteAnulacionPagoTasasTributosRecibosResponse = await Mvx.IoCProvider.Resolve<IImpuestosManager>().GetJustificanteAnulacionPagoTasasTributosRecibos(InputParameter.IdOperacion);
                if (getJustificanteAnulacionPagoTasasTributosRecibosResponse != null && getJustificanteAnulacionPagoTasasTributosRecibosResponse.Justificante != null)
                {
                    // The opened file name adds an underscore and the current local date as eight
                    // digits (day, month, year) to Nombre, while the bare Nombre is passed as the
                    // third argument.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(getJustificanteAnulacionPagoTasasTributosRecibosResponse.Justificante, getJustificanteAnulacionPagoTasasTributosRecibosResponse.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", getJustificanteAnulacionPagoTasasTributosRecibosResponse.Nombre);
                    // Returning here still runs the finally block that clears IsBusyDocumento.
                    return;
                }
                else
                {
                    // The alert shows the response's RejectedMessage under the localized error
                    // title.
                    await _navigationService.ShowAlertDialogAsync(getJustificanteAnulacionPagoTasasTributosRecibosResponse.RejectedMessage, GetLocalizedText("TitleError"), GetLocalizedSharedText("Ok"));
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

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        #endregion


        private string filepath;
        /// <summary>
        /// Holds the path of the receipt saved in Initialize, and SetProperty raises change
        /// notification so bindings update when it is set.
        /// </summary>
        public string Filepath { get => filepath; set => SetProperty(ref filepath, value); }
        
        #region VER_RESUMEN

        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => { await ExecuteVerResumenCommand(); }));

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // The summary screen gets the same operation data that came into this screen, or
                // null if there was no input.
                GestionAnulacionImpuestosResumenViewModelArgs args = new GestionAnulacionImpuestosResumenViewModelArgs()
                {
                    DatosImpuestoOperacion = InputParameter?.DatosImpuestoOperacion,
                };
                await _navigationService.Navigate<GestionAnulacionImpuestosResumenViewModel, GestionAnulacionImpuestosResumenViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        #endregion

        #region IrAInicio
        private IMvxAsyncCommand _irAInicioCommand;
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => { await ExecuteIrAInicioCommand(); }));

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // The root presentation hint replaces the wizard stack with the root view instead
                // of popping a single screen.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Cancelling goes home and then returns true to the caller.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await IrAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back navigation also goes to the root view, so the user cannot go back to the signature
        /// step.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return IrAInicioCommand.ExecuteAsync();
        }
        #endregion
    }
}
