/*
 * Shows the outcome of an external fund transfer. On load it fetches the receipt for
 * InputParameter.IdOperacion, saves it to a file through IDocumentManager and exposes the path in
 * Filepath. GuardarJustificanteCommand reuses the stored receipt to open it as a PDF, and the
 * other commands go on to the summary screen or back. Failures in each step are sent to
 * HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoExternoInversionConfirmacionViewModel : BaseReturnableWizardViewModel<TraspasarFondoExternoInversionConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Receipt returned by Initialize. If fetching it fails it stays null, and
        /// GuardarJustificanteCommand then shows its error alert.
        /// </summary>
        ObtenerJustificanteTraspasoExternoResponse justificante;
        private string filepath;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public TraspasarFondoExternoInversionConfirmacionViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
                // InputParameter must be set before Initialize runs, because its IdOperacion
                // selects the receipt.
                justificante = await fondosManager.ObtenerJustificanteTraspasoExternoFondo(InputParameter.IdOperacion);                
                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // Saved right away so Filepath is ready for the view. Any failure goes to
                // HandleTalvotixError with true.
                Filepath = await documentManager.SaveFileFromByteArray(justificante.Justificante, justificante.Nombre);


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
        private IMvxAsyncCommand _traspasarFondoCommand;
        public IMvxAsyncCommand TraspasarFondoCommandCommand => _traspasarFondoCommand
            ?? (_traspasarFondoCommand = new MvxAsyncCommand(
                async () => { await ExecuteTraspasarFondoCommandCommand(); },
                () => { return CanExecuteTraspasarFondoCommandCommand(); },
                false));

        /// <summary>
        /// Opens the summary screen passing only Flat. IdOperacion, TransactionID and Traspaso are
        /// left unset, unlike in ExecuteVerResumenCommand.
        /// </summary>
        private async Task ExecuteTraspasarFondoCommandCommand()
        {
            try
            {
                var parametros = new TraspasarFondoExternoInversionResumenViewModelArgs()
                {
                    Flat = this.InputParameter?.Flat,
                };

                await _navigationService.Navigate<TraspasarFondoExternoInversionResumenViewModel, TraspasarFondoExternoInversionResumenViewModelArgs>(parametros);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteTraspasarFondoCommandCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand
            ?? (_guardarJustificanteCommand = new MvxAsyncCommand(
                async () => { await ExecuteGuardarJustificanteCommand(); },
                () => { return CanExecuteGuardarJustificanteCommand(); },
                false));

        /// <summary>
        /// Opens the receipt only when its bytes were loaded. The file name is Nombre, an
        /// underscore, the current day, month and four-digit year with no separators, and then
        /// ".pdf". Without a loaded receipt it shows an alert with the localized error title.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                if (justificante != null && justificante.Justificante != null)
                {
                    var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    await documentManager.OpenPdf(justificante?.Justificante, justificante?.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificante?.Nombre);
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync("MensajeError", GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand
            ?? (_verResumenCommand = new MvxAsyncCommand(
                async () => { await ExecuteVerResumenCommand(); },
                () => { return CanExecuteVerResumenCommand(); },
                false));

        /// <summary>
        /// Forwards the operation id, transaction id and transfer item from this screen's arguments
        /// to the summary screen.
        /// </summary>
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                var parametros = new TraspasarFondoExternoInversionResumenViewModelArgs()
                {
                    IdOperacion = InputParameter.IdOperacion,
                    TransactionID = InputParameter.TransactionID,
                    Traspaso = InputParameter.Traspaso
                };

                await _navigationService.Navigate<TraspasarFondoExternoInversionResumenViewModel, TraspasarFondoExternoInversionResumenViewModelArgs>(parametros);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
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

        private IMvxAsyncCommand cerrarCommand;
        /// <summary>
        /// A null canExecute leaves the command always enabled. Closing runs OnBackNavigation,
        /// which here only defers to the base class.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => cerrarCommand ?? (cerrarCommand = new MvxAsyncCommand(
            async () => { await ExecuteCerrarCommand(); },
            null
        ));


        private async Task ExecuteCerrarCommand()
        {
            await OnBackNavigation();
        }
        /// <summary>
        /// Set once the receipt has been saved. It stays null if fetching or saving fails.
        /// </summary>
        public string Filepath
        {
            get { return filepath; }
            set { SetProperty(ref filepath, value); }
        }
    }

    /// <summary>
    /// IdOperacion selects the receipt loaded in Initialize, while TransactionID and Traspaso are
    /// only passed on to the summary screen.
    /// </summary>
    public class TraspasarFondoExternoInversionConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string TransactionID { get; set; }  
        public TraspasarFondoInversionItemViewModel Traspaso { get; set; }
    }
}
