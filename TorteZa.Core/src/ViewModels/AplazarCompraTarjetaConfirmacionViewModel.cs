/*
 * Shows the last step of deferring a card purchase, once the signing step has opened it with the
 * operation id. Initialize fetches the receipt for that id and saves the returned bytes as a PDF,
 * exposing the saved path through Filepath. GuardarJustificanteCommand fetches the receipt again
 * and opens it as a dated PDF. VerResumenCommand passes the card, movement and month count on to
 * the summary screen, and CerrarCommand changes the presentation to the root view. Cancel and back
 * navigation both run CerrarCommand, so they lead to the root view rather than to the previous
 * wizard step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AplazarCompraTarjetaConfirmacionViewModel : BaseReturnableWizardViewModel<AplazarCompraTarjetaConfirmacionViewModelArgs>
    {
        public AplazarCompraTarjetaConfirmacionViewModel() : base()
        {
        }

        /// <summary>
        /// Set to true, as in the error step, while the detail and signing steps set it to false.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Local path of the saved receipt; it stays null when the service returns no receipt bytes
        /// or the fetch throws.
        /// </summary>
        private string filepath;
        private IMvxAsyncCommand _guardarJustificanteCommand;
        private IMvxAsyncCommand _cerrarCommand;
        private IMvxAsyncCommand _verResumenCommand;

        //## AVISO: INDEPENDIENTEMENTE DE UTILIZAR LIFECYCLE U OTROS MÉTODOS DE INICIALIZAR, MANTENER ESTE CÓDIGO PARA QUE SE EJECUTE EL METODO INITIALIZE DE LA CLASE BASE
        public async override System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is set before the service calls and cleared in finally, so the flag drops
                // whether the fetch succeeds or throws.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                ITarjetasFinanciacionManager _tarjetasFinanciacionManager = MvvmCross.Mvx.IoCProvider.Resolve<ITarjetasFinanciacionManager>();
                // IdOperacion is the Guid that the signing step builds from the id returned when
                // the operation was started.
                var response = await _tarjetasFinanciacionManager.GetJustificanteFinanciacionMovimientoAplazar(InputParameter.IdOperacion);

                IDocumentManager _documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
                // With no response or no bytes, Filepath keeps its previous value and nothing is
                // written. The saved name is NombreJustificante plus ".pdf", without the date
                // suffix that the open command adds.
                if (response != null && response.Justificante != null)
                    Filepath = await _documentManager.SaveFileFromByteArray(response.Justificante, response.NombreJustificante + ".pdf");
            }

            catch (System.Exception exception)
            {
                // The second argument true is passed only from the Initialize methods of these
                // screens; command handlers call the one-argument form.
                await HandleTalvotixError(exception, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        public string Filepath
        {
            get { return filepath; }
            set
            {
                SetProperty(ref filepath, value);
            }
        }

        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                // Created on first read and then cached, so every binding gets the same instance.
                _guardarJustificanteCommand = _guardarJustificanteCommand ?? new MvxAsyncCommand(async () => { await ExecuteGuardarJustificanteCommand(); }, () => { return CanExecuteGuardarJustificanteCommand(); });
                return _guardarJustificanteCommand;
            }
        }

        private async System.Threading.Tasks.Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // Uses IsBusyDocumento, a flag separate from the IsBusy that Initialize sets.
                IsBusyDocumento = true;

                ITarjetasFinanciacionManager _tarjetasFinanciacionManager = MvvmCross.Mvx.IoCProvider.Resolve<ITarjetasFinanciacionManager>();
                // The receipt is fetched again on each run instead of reusing the file saved in
                // Initialize.
                var response = await _tarjetasFinanciacionManager.GetJustificanteFinanciacionMovimientoAplazar(InputParameter.IdOperacion);

                if (response != null && response.Justificante != null)
                {
                    IDocumentManager _documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The file name is NombreJustificante, an underscore, today's date as
                    // two-digit day, two-digit month and four-digit year, then ".pdf". The bare
                    // name goes in as the third argument.
                    await _documentManager.OpenPdf(response.Justificante, response.NombreJustificante + "_" + System.DateTime.Now.ToString("ddMMyyyy") + ".pdf", response.NombreJustificante);
                }

                else
                {
                    // When the response carries no receipt bytes, the service's RejectedMessage is
                    // shown in an alert with the shared error title.
                    await _navigationService.ShowAlertDialogAsync(response.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (System.Exception exception)
            {
                await HandleTalvotixError(exception);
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
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(async () => { await ExecuteCerrarCommand(); }, () => { return CanExecuteCerrarCommand(); });
                return _cerrarCommand;
            }
        }

        private async System.Threading.Tasks.Task ExecuteCerrarCommand()
        {
            try
            {
                // Leaves the wizard by a presentation change to the root view rather than by a
                // Navigate call.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (System.Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }
        private bool CanExecuteCerrarCommand()
        {
            return true;
        }
        /// <summary>
        /// Waits for the close navigation to finish and then returns true.
        /// </summary>
        public async override System.Threading.Tasks.Task<bool> OnCancelRequested()
        {
            await CerrarCommand.ExecuteAsync(null);
            return true;
        }

        public async override System.Threading.Tasks.Task OnBackNavigation()
        {
            // Back navigation takes the same route as cancel.
            await CerrarCommand.ExecuteAsync(null);
        }
        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                _verResumenCommand = _verResumenCommand ?? new MvxAsyncCommand(async () => { await ExecuteVerResumenCommand(); }, () => { return CanExecuteVerResumenCommand(); });
                return _verResumenCommand;
            }
        }
        private async System.Threading.Tasks.Task ExecuteVerResumenCommand()
        {
            try
            {
                // Passes on unchanged the card, movement and month count that this screen
                // received.
                AplazarCompraTarjetaResumenViewModelArgs args = new AplazarCompraTarjetaResumenViewModelArgs()
                {
                    TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                    MovimientoAplazado = InputParameter?.MovimientoAplazado,
                    MesesAplazamiento = InputParameter.MesesAplazamiento
                };

                await _navigationService.Navigate<AplazarCompraTarjetaResumenViewModel, AplazarCompraTarjetaResumenViewModelArgs>(args);
            }
            catch (System.Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }
        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }
    }
}
