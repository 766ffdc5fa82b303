/*
 * Shows the confirmation step of a dental insurance purchase: on load it fetches the signed
 * operation's receipt through the dental insurance manager and saves it as a PDF file whose path
 * is exposed for binding. The user can reopen the receipt, view card information, continue to the
 * summary or close to the home screen. Every command reuses the dental data received in
 * InputParameter and passes it unchanged to the next view model.
 */
using System.Threading.Tasks;
using System;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers.Seguros.Dental;
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDentalConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDentalItemViewModel DatosSeguroDental { get; set; }
    }

    public class ContratacionDentalConfirmacionViewModel : BaseReturnableWizardViewModel<ContratacionDentalConfirmacionViewModelArgs>
    {
        private string filepath;
        private IMvxAsyncCommand _guardarJustificanteCommand;
        private IMvxAsyncCommand _informacionTarjetaCommand;
        private IMvxAsyncCommand _continuarCommand;
        private IMvxAsyncCommand cerrarCommand;

        /// <summary>
        /// True here, unlike the welcome screen below, which returns false; the base wizard class
        /// reads this value.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
    
        public ContratacionDentalConfirmacionViewModel()
        {
        }

        /// <summary>
        /// Base initialisation runs first so InputParameter is set before its operation id is read.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = base.GetLocalizedText("Title");

                // The receipt is looked up by the signature operation id, not by a simulation id.
                var response = await Mvx.IoCProvider.Resolve<ISegurosDentalManager>().ObtenerJustificanteSeguroDental(InputParameter.DatosSeguroDental.IdOperacionFirma);

                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                // If there is no response or no receipt bytes, no file is saved and Filepath stays
                // null; no message is shown in that case.
                if (response != null && response.Justificante != null)
                {
                    // The file name is the receipt name plus ".pdf", with no date, unlike the name
                    // used when the receipt is opened by the command.
                    Filepath = await _documentManager.SaveFileFromByteArray(response.Justificante, response.Nombre + ".pdf");
                }
            }
            catch (System.Exception ex)
            {
                // Failures are reported through the shared error handler rather than thrown, so
                // initialisation always ends and the finally block clears IsBusy.
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Filepath
        {
            get => filepath;
            // SetProperty raises change notification only when the value differs, so views bound
            // to the path refresh after the save.
            set => SetProperty(ref filepath, value);

        }

        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                // Created on first access and cached, so every binding gets the same command
                // instance.
                _guardarJustificanteCommand = _guardarJustificanteCommand ?? new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), CanExecuteGuardarJustificanteCommand);
                return _guardarJustificanteCommand;
            }
        }

        /// <summary>
        /// Downloads the receipt again instead of reading the file saved during Initialize, then
        /// opens it.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                try
                {
                    // Uses IsBusyDocumento rather than IsBusy, so the document indicator is
                    // separate from the page loading state.
                    IsBusyDocumento = true;

                    var response = await Mvx.IoCProvider.Resolve<ISegurosDentalManager>().ObtenerJustificanteSeguroDental(InputParameter.DatosSeguroDental.IdOperacionFirma);

                    if (response != null && response.Justificante != null)
                    {
                        var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                        // The opened file name adds the current local date as day, month and
                        // four-digit year with no separators after an underscore; the receipt name
                        // is also passed as the third argument.
                        await _documentManager.OpenPdf(response.Justificante, response.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", response.Nombre);
                    }
                    else
                    {
                        // When the service returns no receipt, its rejection message is shown in
                        // an error dialog.
                        await _navigationService.ShowAlertDialogAsync(response.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                    }
                }
                catch (System.Exception ex)
                {
                    await HandleTalvotixError(ex, false, "Client Operation");
                }
            }
            finally
            {
                // The outer finally clears the flag even if the error handler in the inner catch
                // throws.
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteGuardarJustificanteCommand()
        {
            // Always enabled; the same holds for the other CanExecute methods here.
            return true;
        }

        public IMvxAsyncCommand InformacionTarjetaCommand
        {
            get
            {
                _informacionTarjetaCommand = _informacionTarjetaCommand ?? new MvxAsyncCommand(async () => await ExecuteInformacionTarjetaCommand(), CanExecuteInformacionTarjetaCommand);
                return _informacionTarjetaCommand;
            }
        }

        private async Task ExecuteInformacionTarjetaCommand()
        {
            try
            {
                // The card information screen gets the same Flat and dental data this step
                // received.
                var parametrosNavegacion = new ContratacionDentalInformacionTarjetaViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    DatosSeguroDental = InputParameter.DatosSeguroDental
                };

                await _navigationService.Navigate<ContratacionDentalInformacionTarjetaViewModel, ContratacionDentalInformacionTarjetaViewModelArgs>(parametrosNavegacion);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        private bool CanExecuteInformacionTarjetaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), CanExecuteContinuarCommand);
                return _continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The summary step gets the same Flat and dental data, so it works on the object
                // passed into this step.
                var parametrosNavegacion = new ContratacionDentalResumenViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    DatosSeguroDental = InputParameter.DatosSeguroDental
                };

                await _navigationService.Navigate<ContratacionDentalResumenViewModel, ContratacionDentalResumenViewModelArgs>(parametrosNavegacion);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // Built without a CanExecute predicate, so it is always enabled.
                cerrarCommand = cerrarCommand ?? new MvxAsyncCommand(async () => await ExecuteCerrarCommand());
                return cerrarCommand;
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            // Goes to the home summary instead of closing this step.
            await _navigationService.Navigate<HomeResumenViewModel>();
        }
    }
}
