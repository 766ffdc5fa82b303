/*
 * Runs the confirmation step after a home insurance contract. Initialize asks the home insurance
 * manager for the receipt of the signed operation (IdOperacionFirma) and saves its bytes as a PDF,
 * publishing the saved path through Filepath. GuardarJustificanteCommand fetches the receipt again
 * and opens it as a dated PDF, or shows the rejection message when no bytes come back.
 * ContinuarCommand passes the same insurance data on to the summary screen, and CerrarCommand goes
 * to the home summary screen.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using System.Timers;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for this screen. DatosSeguroHogar must be set, because Initialize and the save
    /// command read its IdOperacionFirma without a null check.
    /// </summary>
    public class ContratacionHogarConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSeguroHogar { get; set; }
    }




    public class ContratacionHogarConfirmacionViewModel : BaseReturnableWizardViewModel<ContratacionHogarConfirmacionViewModelArgs>
    {
        string filepath;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public ContratacionHogarConfirmacionViewModel()
        {
        }


        /// <summary>
        /// The base initialization runs first. Any exception from the fetch or the save goes to
        /// HandleTalvotixError, and the finally block clears IsBusy on every path.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var response = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerJustificanteSeguroHogar(InputParameter.DatosSeguroHogar.IdOperacionFirma);

                var saveDocument = Mvx.IoCProvider.Resolve<IDocumentManager>();
                if (response != null)
                {
                    // Filepath stays null when the response or its Justificante is null. The file
                    // name is Nombre plus ".pdf", so a Nombre of Recibo gives Recibo.pdf.
                    if (response.Justificante != null)
                        Filepath = await saveDocument.SaveFileFromByteArray(response.Justificante, response.Nombre + ".pdf");
                }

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


        /// <summary>
        /// The setter goes through SetProperty, so bound views are told when the saved path
        /// changes.
        /// </summary>
        public string Filepath
        {
            get => filepath;
            set
            {
                SetProperty(ref filepath, value);
            }

        }

        private IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand
            => _guardarJustificanteCommand ??= new MvxAsyncCommand(
                  () => ExecuteGuardarJustificanteCommand(), CanExecuteGuardarJustificanteCommand);

        /// <summary>
        /// The outer finally resets IsBusyDocumento even if HandleTalvotixError itself throws. The
        /// inner catch covers failures in the fetch and in opening the PDF.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                try
                {
                    IsBusyDocumento = true;
                    // The receipt is requested again from the manager instead of reusing the file
                    // saved in Initialize.
                    var response = await Mvx.IoCProvider.Resolve<ISegurosHogarManager>().ObtenerJustificanteSeguroHogar(InputParameter.DatosSeguroHogar.IdOperacionFirma);

                    if (response != null)
                    {
                        if (response.Justificante != null)
                        {
                            // The date is formatted as ddMMyyyy, so a Nombre of Recibo gives
                            // Recibo_ followed by the day, month and four-digit year, then .pdf.
                            // Nombre is also passed on its own as the third argument.
                            await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(response.Justificante, response.Nombre + "_" +  DateTime.Now.ToString("ddMMyyyy") + ".pdf", response.Nombre);
                            // Returning here skips the alert below, so the alert is reached only
                            // when no receipt bytes came back.
                            return;
                        }
                    }

                    await _navigationService.ShowAlertDialogAsync(response.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex);
                }
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteGuardarJustificanteCommand()
            => true;


        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
            => _continuarCommand ??= new MvxAsyncCommand(
                  () => ExecuteContinuarCommand(), CanExecuteContinuarCommand);

        /// <summary>
        /// Flat is read null-safely from the input, and the same DatosSeguroHogar instance is
        /// handed to the summary screen. Navigation errors go to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                var args = new ContratacionHogarResumenViewModelArgs()
                {
                    Flat = this.InputParameter?.Flat,
                    DatosSeguroHogar = InputParameter.DatosSeguroHogar
                };

                await _navigationService.Navigate<ContratacionHogarResumenViewModel, ContratacionHogarResumenViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }

        private bool CanExecuteContinuarCommand()
            => true;


        private IMvxAsyncCommand cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
            => cerrarCommand ??= new MvxAsyncCommand(
                 () => ExecuteCerrarCommand());

        /// <summary>
        /// Close goes straight to the home summary screen and has no error handling of its own.
        /// </summary>
        private async Task ExecuteCerrarCommand()
            => await _navigationService.Navigate<HomeResumenViewModel>();
    }


}
