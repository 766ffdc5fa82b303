/*
 * Shows a confirmed fund transfer together with its receipt. Initialize asks IFondosManager for
 * the receipt of the operation, identified by IdOperacion and the transfer's account with
 * TipoOperacionFondos.Traspaso and TipoAccionFondo.Alta. It writes the receipt's bytes to a file
 * through IDocumentManager and publishes the path in Filepath. The response is kept in
 * justificante, so GuardarJustificanteCommand can open it as a PDF later without a second request.
 * VerResumenCommand moves on to the summary screen with the same arguments, and CerrarCommand goes
 * through the wizard's back navigation.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoInversionConfirmacionViewModel : BaseReturnableWizardViewModel<TraspasarFondoInversionConfirmacionViewModelArgs>
    {
        private GetJustificanteResponse justificante;

        private IMvxAsyncCommand _guardarJustificanteCommand;
        private IMvxAsyncCommand _verResumenCommand;

        private IMvxAsyncCommand cerrarCommand;
        public override bool UsarAspaParaCancelar => true;

        protected override bool IsNonReturnableCheckpoint => true;

        public TraspasarFondoInversionConfirmacionViewModel() :
            base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The manager is resolved from the MvvmCross container at call time rather than
                // passed in through the constructor.
                IFondosManager iFondoManager = Mvx.IoCProvider.Resolve<IFondosManager>();

                GetJustificanteRequest peticion = new GetJustificanteRequest()
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Cuenta = InputParameter.Traspaso.CuentaNumero,
                    TipoOperacion = TipoOperacionFondos.Traspaso,
                    Accion = TipoAccionFondo.Alta
                };

                var documento = await iFondoManager.ObtenerJustificante(peticion);
                justificante = documento;
                // If the request or the save throws, the catch passes the error to
                // HandleTalvotixError and Filepath stays unset.
                Filepath = await Mvx.IoCProvider.Resolve<IDocumentManager>().SaveFileFromByteArray(justificante.Justificante, justificante.Nombre);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand GuardarJustificanteCommand =>
            _guardarJustificanteCommand = _guardarJustificanteCommand ??
                new MvxAsyncCommand(
                  async () => await ExecuteGuardarJustificanteCommand(),
                  () => CanExecuteGuardarJustificanteCommand(),
                  allowConcurrentExecutions: false);

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // Covers both a failed or incomplete load in Initialize, where justificante stays
                // null, and a response that carries no bytes.
                if (justificante != null && justificante.Justificante != null)
                {
                    // The file name is the receipt's Nombre, an underscore, the current local date
                    // as ddMMyyyy, and .pdf; for a Nombre of "Recibo" it is "Recibo_" followed by
                    // eight date digits and ".pdf".
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(justificante?.Justificante, justificante?.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificante?.Nombre);
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync("MensajeError", GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc);
            }
        }

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }
        public IMvxAsyncCommand VerResumenCommand =>
            _verResumenCommand = _verResumenCommand ??
                new MvxAsyncCommand(
                  async () => await ExecuteVerResumenCommand(),
                  () => CanExecuteVerResumenCommand(),
                  allowConcurrentExecutions: false);

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // The summary screen receives the same operation id, transaction id and transfer
                // that this screen was given.
                var resumenArgs = new TraspasarFondoInversionResumenViewModelArgs()
                {
                    IdOperacion = InputParameter.IdOperacion,
                    TransactionID = InputParameter.TransactionID,
                    Traspaso = InputParameter.Traspaso
                };

                await _navigationService.Navigate<TraspasarFondoInversionResumenViewModel, TraspasarFondoInversionResumenViewModelArgs>(resumenArgs);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc);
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
        /// Built without a CanExecute delegate, so it is always enabled.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand =>
            cerrarCommand = cerrarCommand ??
                new MvxAsyncCommand(
                  async () => await ExecuteCerrarCommand());

        private async Task ExecuteCerrarCommand()
        {
            // Closing reuses OnBackNavigation, which here only delegates to the base class.
            await OnBackNavigation();
        }

        private string filepath;
        /// <summary>
        /// Raises change notification, so bound views see the saved path once Initialize has
        /// written the file.
        /// </summary>
        public string Filepath
        {
            get
            {
                return filepath;
            }
            set
            {
                SetProperty(ref filepath, value);
            }
        }
    }
}
