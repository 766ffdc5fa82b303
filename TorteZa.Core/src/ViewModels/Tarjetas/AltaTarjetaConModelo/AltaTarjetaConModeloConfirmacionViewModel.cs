/*
 * Final confirmation step of the card request made from a model. Initialize shows the plastic and
 * fetches the receipt for IdOperacion, saves it as a PDF and exposes the saved path in Filepath;
 * the save-receipt command fetches it again and opens it. Closing and "back to start" ask the
 * manager for a survey URL, close the wizard, open that URL in an internal web view if one came
 * back, and then go to the root view. After the receipt is opened, a pending flag makes the next
 * ViewAppeared close the wizard and show the survey, using the URL stored by
 * ShouldShowOpinatorWebPage.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo

{
    /// <summary>
    /// Data carried from the earlier steps; IdOperacion identifies the operation whose receipt is
    /// fetched, and the rest is passed on to the summary screen.
    /// </summary>
    public class AltaTarjetaConModeloConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public decimal Cuota { get; set; }
        public decimal Comision { get; set; }
        public string PlasticoTarjeta { get; set; }
        public DatosOperacionContratacionTarjeta DatosOperacion { get; set; }
        public string NumeroTarjetaAnulada { get; set; }
    }
    public class AltaTarjetaConModeloConfirmacionViewModel : BaseReturnableWizardViewModel<AltaTarjetaConModeloConfirmacionViewModelArgs>
    {
        #region Properties       
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #endregion


        public AltaTarjetaConModeloConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                
                await Task.Delay(300);
            
                Plastico = InputParameter?.PlasticoTarjeta;
                //JUSTIFICANTE
                var justificante = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().ObtenerJustificanteAltaModeloTarjeta(InputParameter.IdOperacion);
                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                // If there is no receipt or no document bytes, Filepath stays unset and no message
                // is shown.
                if (justificante != null && justificante.Documento != null)
                {
                    // The name only gets ".pdf" appended, so a NombreDocumento of "X" is saved as
                    // "X.pdf".
                    Filepath = await _documentManager.SaveFileFromByteArray(justificante.Documento, justificante.NombreDocumento + ".pdf");
                }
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
        #region BindableProperties
        private IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                return _guardarJustificanteCommand ??= new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), CanExecuteGuardarJustificanteCommand);
            }
        }

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusy = true;

                // The receipt is requested again rather than reused from Initialize, so this
                // command works even when Initialize did not get one.
                var justificante = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().ObtenerJustificanteAltaModeloTarjeta(InputParameter.IdOperacion);

                if (justificante != null && justificante.Documento != null)
                {
                    var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The opened file name adds today's date as day, month and four-digit year
                    // with no separators, giving NombreDocumento_ddMMyyyy.pdf.
                    await _documentManager.OpenPdf(justificante.Documento, justificante.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificante.NombreDocumento);

                    // Set only after the PDF has been opened; ViewAppeared reads it to show the
                    // survey later.
                    _pendingOpinator = await ShouldShowOpinatorWebPage();
                }
                else
                    await _navigationService.ShowAlertDialogAsync(justificante.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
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

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        /// <summary>
        /// Path returned by SaveFileFromByteArray in Initialize; it stays null when no receipt
        /// document was received.
        /// </summary>
        private string filepath;
        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }

        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                return _verResumenCommand ??= new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(), CanExecuteVerResumenCommand);
            }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Comision and Cuota become 0 when there is no input; the other values are passed
                // on as received.
                AltaTarjetaConModeloResumenViewModelArgs args = new AltaTarjetaConModeloResumenViewModelArgs
                {
                    Flat = InputParameter?.Flat,
                    IdOperacion = InputParameter.IdOperacion,
                    Comision = InputParameter?.Comision ?? 0,
                    Cuota = InputParameter?.Cuota ?? 0,
                    DatosOperacion = InputParameter?.DatosOperacion,
                    NumeroTarjetaAnulada = InputParameter?.NumeroTarjetaAnulada
                };
                await _navigationService.Navigate<AltaTarjetaConModeloResumenViewModel, AltaTarjetaConModeloResumenViewModelArgs>(args);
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

        //BOTON VOLVER O VOLVER AL INICIO
        private IMvxAsyncCommand _volverInicioCommand;
        public IMvxAsyncCommand VolverInicioCommand
        {
            get
            {
                return _volverInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), CanExecuteVolverAInicioCommand);
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // The URL is fetched before the wizard is closed, and the root view is shown only
                // after the optional survey page.
                var showOpinator = await ShouldShowOpinatorWebPage();
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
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
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        private string _Plastico;
        public string Plastico
        {
            get => _Plastico;
            set => SetProperty(ref _Plastico, value);
        }
        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand());
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Same sequence as "back to start": fetch the survey URL, close the wizard, show
                // the survey if there is a URL, then go to the root view.
                var showOpinator = await ShouldShowOpinatorWebPage();
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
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
        }
        #endregion
        /// <summary>
        /// Shared state: ShouldShowOpinatorWebPage writes it and ShowOpinatorWebPage reads it, so
        /// the first must run before the second.
        /// </summary>
        private string urlOpinator;
        private async Task<bool> ShouldShowOpinatorWebPage()

        {

            try

            {

                urlOpinator = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().GetOpinatorUrl();

            }

            catch (Exception ex)

            {

                // On failure the error is passed on with false and urlOpinator keeps whatever
                // value it had before this call.
                await HandleTalvotixError(ex, false);

            }



            // True only when a non-empty URL is stored; a null or empty URL means no survey is
            // shown.
            return !string.IsNullOrEmpty(urlOpinator);

        }



        private async Task ShowOpinatorWebPage()

        {

            try

            {

                var url = urlOpinator;

                // Opens the stored survey URL in an internal web view, using the screen title.
                Navigate(this.Title, TipoAccion.InternalWeb, url, string.Empty, false);

            }

            catch (Exception ex)

            {

                await HandleTalvotixError(ex, false);

            }

        }
        /// <summary>
        /// Set after the receipt is opened and cleared when the survey is shown in ViewAppeared.
        /// </summary>
        private bool _pendingOpinator;

        public override async void ViewAppeared()
        {
            base.ViewAppeared();
            if (_pendingOpinator)
            {
                // Cleared before the awaits, so another ViewAppeared during them does not show the
                // survey a second time.
                _pendingOpinator = false;
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
                await ShowOpinatorWebPage();
            }
        }

    }
}
