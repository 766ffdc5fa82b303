/*
 * Summary screen at the end of the card-registration wizard. Initialize shows the busy flag, waits
 * briefly, then fills display strings from InputParameter. The same FinalizarCommand runs whether
 * the user finishes, cancels or goes back. It first fetches the survey URL, then closes the
 * wizard. If a URL came back it opens that page in the internal web view, and it always ends at
 * the root view. Any failure is passed to HandleTalvotixError, and IsBusy is cleared in finally
 * blocks.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo
{
    public class AltaTarjetaConModeloResumenViewModel : BaseReturnableWizardViewModel<AltaTarjetaConModeloResumenViewModelArgs>
    {
        private string _operacion;
        private string _numOperacion;
        private string _Fecha;
        private string _TipoTarjeta;
        private string _NumeroTarjeta;
        private string _NombreTitular;
        private string _comision;
        private string _DireccionEnvio;
        private string _fechaHora;
        private string _fechaValor;
        private IMvxAsyncCommand _finalizarCommand;
        private string urlOpinator;

        private bool _pendingOpinator;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public AltaTarjetaConModeloResumenViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                await Task.Delay(300);

                Operacion = GetLocalizedText("AltaNuevaTarjeta");
                TipoTarjeta = InputParameter?.DatosOperacion?.TipoTarjeta;
                // The masked number is taken from NumeroTarjetaAnulada; an empty string replaces a
                // null converter result so the bound label never receives null.
                NumeroTarjeta = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(InputParameter?.NumeroTarjetaAnulada) ?? "";
                DireccionEnvio = InputParameter?.DatosOperacion?.DireccionEnvio;
                NombreTitular = InputParameter?.DatosOperacion?.NombreTitular;
                Comision = new AmountViewModel(Convert.ToDouble(InputParameter?.Comision), "€").ToString();
                // With a null DatosOperacion the null-conditional chain yields null, so the date
                // labels stay empty instead of failing.
                FechaHora = InputParameter?.DatosOperacion?.FechaContratacion.ToString("dd/MM/yyyy HH:mm");
                FechaValor = InputParameter?.DatosOperacion?.FechaContratacion.ToString("dd/MM/yyyy");
                Fecha = InputParameter?.DatosOperacion?.FechaContratacion.ToString("dd/MM/yyyy");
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

        public string Operacion
        {
            get => _operacion;
            set => SetProperty(ref _operacion, value);
        }
        public string NumOperacion
        {
            get => _numOperacion;
            set => SetProperty(ref _numOperacion, value);
        }
        public string Fecha
        {
            get => _Fecha;
            set => SetProperty(ref _Fecha, value);
        }
        public string TipoTarjeta
        {
            get => _TipoTarjeta;
            set => SetProperty(ref _TipoTarjeta, value);
        }
        public string NumeroTarjeta
        {
            get => _NumeroTarjeta;
            set => SetProperty(ref _NumeroTarjeta, value);
        }
        public string NombreTitular
        {
            get => _NombreTitular;
            set => SetProperty(ref _NombreTitular, value);
        }
        public string Comision
        {
            get => _comision;
            set => SetProperty(ref _comision, value);
        }
        public string DireccionEnvio
        {
            get => _DireccionEnvio;
            set => SetProperty(ref _DireccionEnvio, value);
        }
        public string FechaHora
        {
            get => _fechaHora;
            set => SetProperty(ref _fechaHora, value);
        }
        public string FechaValor
        {
            get => _fechaValor;
            set => SetProperty(ref _fechaValor, value);
        }

        /// <summary>
        /// Created on first access and cached in the field, so every caller, including cancel and
        /// back, shares one command instance.
        /// </summary>
        public IMvxAsyncCommand FinalizarCommand => _finalizarCommand ??= new MvxAsyncCommand(async () => await ExecuteFinalizarCommand(), () => CanExecuteFinalizarCommand());

        private async Task ExecuteFinalizarCommand()
        {
            try
            {
                IsBusy = true;

                // The survey URL is resolved before the wizard is closed, so the decision is known
                // before any navigation starts.
                bool showOpinator = await ShouldShowOpinatorWebPage();

                // 1. Cerramos todo el Wizard
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());

                // 2. Mostramos la encuesta de satisfacción si corresponde
                if (showOpinator)
                {
                    await ShowOpinatorWebPage();
                }

                // 3. Volvemos a Inicio
                await _navigationService.ChangePresentation(new RootViewPresentationHint());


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

        private bool CanExecuteFinalizarCommand() => true;


        /// <summary>
        /// Cancelling is routed through the finish flow, so the user cannot reopen earlier wizard
        /// steps from this screen; it reports true once finishing completes.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await FinalizarCommand.ExecuteAsync(null);
            return true;
        }

        /// <summary>
        /// Back navigation also finishes the wizard instead of returning to the previous step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await FinalizarCommand.ExecuteAsync(null);
        }

        /// <summary>
        /// Asks the card contracting manager for a survey URL and shows the survey only for a
        /// non-empty result. If the call throws, the error is handled and urlOpinator keeps its
        /// earlier value, which is null on a first call, so no survey is shown.
        /// </summary>
        private async Task<bool> ShouldShowOpinatorWebPage()
        {
            try
            {
                urlOpinator = await Mvx.IoCProvider!
                    .Resolve<ITarjetaContratacionManager>()
                    .GetOpinatorUrl();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

            bool shows = !string.IsNullOrEmpty(urlOpinator);

            return shows;

        }

        private async Task ShowOpinatorWebPage()
        {
            try
            {
                // Mostrar página web del Opinator
                string originUrl = urlOpinator;
                // Opens the stored URL in the internal web view under the current screen title.
                Navigate(Title, TipoAccion.InternalWeb, originUrl, string.Empty);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        

        // ----- Control de opinator, solo se muestra cuando la pantalla es visible -----
        public override async void ViewAppeared()
        {
            base.ViewAppeared();

            // Acts only when a survey is pending when the screen appears.
            if (_pendingOpinator)
            {
                // The flag is cleared before any await, so a second ViewAppeared during the
                // navigation cannot open the survey twice.
                _pendingOpinator = false;

                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());

                // Ahora abrimos la web
                await ShowOpinatorWebPage();
            }
        }


    }
}
