/*
 * Shows the final confirmation of a card replacement operation. On initialization it asks the card
 * contracting manager for the receipt of the operation identified by IdOperacion, saves the
 * returned bytes as a PDF and exposes the saved path through Filepath. GuardarJustificanteCommand
 * fetches the receipt again and opens it, VerResumenCommand forwards the input values to the
 * summary screen, and the two closing commands close the wizard and return to the root view.
 * ShouldShowOpinatorWebPage stores the survey URL in urlOpinator, which ShowOpinatorWebPage later
 * reads, so it must run first; _pendingOpinator defers the survey until the view appears again.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels.Tarjetas;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar
{
    /// <summary>
    /// IdOperacion keys both receipt requests; TarjetaSeleccionada only supplies the name for the
    /// description, while the remaining values are passed on to the summary screen.
    /// </summary>
    public class AltaTarjetaConModeloReemplazarConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        public decimal Cuota { get; set; }
        public decimal Comision { get; set; }
        public DatosOperacionContratacionTarjeta DatosOperacion { get; set; }
        public string NumeroTarjetaAnulada { get; set; }
    }
    public class AltaTarjetaConModeloReemplazarConfirmacionViewModel : BaseReturnableWizardViewModel<AltaTarjetaConModeloReemplazarConfirmacionViewModelArgs>
    {
        #region Commands
        private IMvxAsyncCommand _guardarJustificanteCommand;
        /// <summary>
        /// Local path of the receipt PDF saved during Initialize; it stays null when the service
        /// returns no document or the request fails.
        /// </summary>
        private string filepath;
        private IMvxAsyncCommand _verResumenCommand;
        private string _descripcion;
        private IMvxAsyncCommand _volverInicioCommand;

        private IMvxAsyncCommand _cerrarCommand;
        private string urlOpinator;
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Set after the receipt is opened from GuardarJustificanteCommand and cleared in
        /// ViewAppeared, so the survey is shown once, the next time the view appears.
        /// </summary>
        private bool _pendingOpinator;

        public AltaTarjetaConModeloReemplazarConfirmacionViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The selected card's name fills the first placeholder of the localized template;
                // a missing argument or card gives null, which string.Format renders as empty
                // text.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter?.TarjetaSeleccionada?.Nombre);

                //cuando termina la comunicacion con el server el mundo no se detiene y arranca la animacion de deslizar de la modal y 
                //ocasionando que no se ve bien el cierre de la modal
                await Task.Delay(300);

                //LANZAMOS PETICION DE WS PARA DEVOLVER BASE64 NECESARIO PARA GENERAR EL PDF
                var response = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>()
                                                    .ObtenerJustificanteAltaModeloTarjeta(InputParameter.IdOperacion);

                // The file name is the service-provided NombreDocumento plus .pdf; for example,
                // "Justificante" gives "Justificante.pdf". When the response or its Documento is
                // null, nothing is saved and Filepath keeps its previous value.
                IDocumentManager document = Mvx.IoCProvider.Resolve<IDocumentManager>();
                if (response != null && response.Documento != null)
                {
                    Filepath = await document.SaveFileFromByteArray(response.Documento, response.NombreDocumento + ".pdf");
                }

            }
            catch (Exception Ex)
            {
                // Any failure in the delay, the request or the save ends here, and the finally
                // block still resets IsBusy.
                await HandleTalvotixError(Ex, true);
            }
            finally
            {
                IsBusy = false;
            }

        }
        #endregion
        #region GuardarJustificanteCommand
        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteGuardarJustificanteCommand();
        }, () =>
        {
            return CanExecuteGuardarJustificanteCommand();
        }));
        /// <summary>
        /// Requests the receipt again instead of reading Filepath and opens it under a name made of
        /// NombreDocumento, an underscore, the current date as eight ddMMyyyy digits, and .pdf.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusy = true;

                var response = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>().ObtenerJustificanteAltaModeloTarjeta(InputParameter.IdOperacion);

                if (response != null && response.Documento != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(response.Documento, response.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", response.NombreDocumento);

                    // The survey is queued only after a document was opened; ViewAppeared consumes
                    // the flag.
                    _pendingOpinator = await ShouldShowOpinatorWebPage();
                }
                else
                {
                    // When the response carries no document, its RejectedMessage is shown in an
                    // error alert.
                    await _navigationService.ShowAlertDialogAsync(response.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }

            }
            catch (Exception Ex)
            {

                await HandleTalvotixError(Ex, false);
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
        #endregion
        #region filepath
        public string Filepath
        {
            get => filepath;
            set
            {
                SetProperty(ref filepath, value);
            }
        }
        #endregion
        #region VerResumenCommand
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteVerResumenCommand();
        }, () =>
        {
            return CanExecuteVerResumenCommand();
        }));
        /// <summary>
        /// Passes the operation and its amounts on to the summary screen without fetching anything.
        /// </summary>
        private async Task ExecuteVerResumenCommand()
        {
            try
            {

                AltaTarjetaConModeloReemplazarResumenViewModelArgs param = new AltaTarjetaConModeloReemplazarResumenViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    IdOperacion = InputParameter.IdOperacion,

                    Comision = InputParameter?.Comision ?? 0,
                    Cuota = InputParameter?.Cuota ?? 0,
                    DatosOperacion = InputParameter?.DatosOperacion,
                    NumeroTarjetaAnulada = InputParameter?.NumeroTarjetaAnulada
                };

                await _navigationService.Navigate<AltaTarjetaConModeloReemplazarResumenViewModel, AltaTarjetaConModeloReemplazarResumenViewModelArgs>(param);

            }
            catch (Exception Ex)
            {

                await HandleTalvotixError(Ex, false);
            }
        }
        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }
        #endregion

        #region descripcion
        public string Descripcion
        {
            get => _descripcion;
            set
            {
                SetProperty(ref _descripcion, value);
            }
        }
        #endregion
        #region VolverAInicioCommand
        public IMvxAsyncCommand VolverInicioCommand => _volverInicioCommand ?? (_volverInicioCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteVolverAInicioCommand();
        }, () =>
        {
            return CanExecuteVolverAInicioCommand();
        }));
        /// <summary>
        /// Fetches the survey URL first so that ShowOpinatorWebPage has it. It then closes the
        /// wizard, shows the survey if a URL exists, and finally returns to the root view.
        /// </summary>
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                bool showOpinator = await ShouldShowOpinatorWebPage();
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
                if (showOpinator)
                {
                    await ShowOpinatorWebPage();
                }
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception Ex)
            {

                await HandleTalvotixError(Ex, false);
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        #endregion
        #region Cerrar
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteCerrarCommand();
        }));
        /// <summary>
        /// Same sequence as VolverInicioCommand; this command has no can-execute delegate.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                bool showOpinator = await ShouldShowOpinatorWebPage();
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
                if (showOpinator)
                {
                    await ShowOpinatorWebPage();
                }
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception Ex)
            {

                await HandleTalvotixError(Ex, false);
            }
        }
        #endregion

        #region Opinator
        /// <summary>
        /// Returns true only when urlOpinator is non-empty; a failed lookup is reported through
        /// HandleTalvotixError rather than propagated.
        /// </summary>
        private async Task<bool> ShouldShowOpinatorWebPage()
        {
            try
            {
                urlOpinator = await Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>()
                                                    .GetOpinatorUrl();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            return !string.IsNullOrEmpty(urlOpinator);
        }
        /// <summary>
        /// Reads urlOpinator, so it is only called after ShouldShowOpinatorWebPage returned true or
        /// queued the flag.
        /// </summary>
        private async Task ShowOpinatorWebPage()
        {
            try
            {
                // siendo un cierre no debemos añadir la url del entorno antes de la url del Opinator
                string url = urlOpinator;
                Navigate(Title, TipoAccion.InternalWeb, url, string.Empty, false);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        #endregion

        /// <summary>
        /// _pendingOpinator is cleared before the awaits, so another appearance while the wizard is
        /// closing finds it false and does not open the survey a second time.
        /// </summary>
        public override async void ViewAppeared()
        {
            base.ViewAppeared();

            // mostramos el Opinator en cuanto aparece la vista
            if (_pendingOpinator)
            {
                _pendingOpinator = false;
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(animated: false));
                await ShowOpinatorWebPage();
            }
        }
    }
}
