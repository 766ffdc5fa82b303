/*
 * Shows the closing summary of a card replacement sign-up and ends the wizard. Initialize copies
 * the operation data from InputParameter into string properties, masking the card number and
 * formatting the commission and the contract date. FinalizarCommand is the single exit, and cancel
 * and back navigation both run it. It first asks the card contracting manager for a survey URL and
 * keeps it in urlOpinator. It then closes the wizard, opens that URL in the internal browser when
 * it is not empty, and returns to the root view.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar
{
    public class AltaTarjetaConModeloReemplazarResumenViewModel : BaseReturnableWizardViewModel<AltaTarjetaConModeloReemplazarResumenViewModelArgs>
    {
        // Propiedades del resumen
        private string _operacion;
        public string Operacion
        {
            get => _operacion;
            set => SetProperty(ref _operacion, value);
        }

        private string _numOperacion;
        public string NumOperacion
        {
            get => _numOperacion;
            set => SetProperty(ref _numOperacion, value);
        }

        private string _Fecha;
        public string Fecha
        {
            get => _Fecha;
            set => SetProperty(ref _Fecha, value);
        }

        private string _TipoTarjeta;
        public string TipoTarjeta
        {
            get => _TipoTarjeta;
            set => SetProperty(ref _TipoTarjeta, value);
        }

        private string _NumeroTarjeta;
        public string NumeroTarjeta
        {
            get => _NumeroTarjeta;
            set => SetProperty(ref _NumeroTarjeta, value);
        }

        private string _NombreTitular;
        public string NombreTitular
        {
            get => _NombreTitular;
            set => SetProperty(ref _NombreTitular, value);
        }

        private string _comision;
        public string Comision
        {
            get => _comision;
            set => SetProperty(ref _comision, value);
        }

        private string _DireccionEnvio;
        public string DireccionEnvio
        {
            get => _DireccionEnvio;
            set => SetProperty(ref _DireccionEnvio, value);
        }

        private string _fechaHora;
        public string FechaHora
        {
            get => _fechaHora;
            set => SetProperty(ref _fechaHora, value);
        }

        private string _fechaValor;
        public string FechaValor
        {
            get => _fechaValor;
            set => SetProperty(ref _fechaValor, value);
        }

        // Configuración del wizard
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        private IMvxAsyncCommand _finalizarCommand;

        public AltaTarjetaConModeloReemplazarResumenViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Waits 300 ms with IsBusy already set before the properties are filled.
                await Task.Delay(300);
                // Configurar el resumen con los datos del modelo
                Operacion = GetLocalizedText("AltaNuevaTarjeta");
                TipoTarjeta = InputParameter?.DatosOperacion?.TipoTarjeta;
                // The null-coalescing fallback stores an empty string when the masking converter
                // returns null, so NumeroTarjeta is never null after this line.
                NumeroTarjeta = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(InputParameter?.NumeroTarjetaAnulada) ?? "";
                DireccionEnvio = InputParameter?.DatosOperacion?.DireccionEnvio;
                NombreTitular = InputParameter?.DatosOperacion?.NombreTitular;

                Comision = new AmountViewModel(Convert.ToDouble(InputParameter?.Comision), "€").ToString();
                // All three date strings come from the same FechaContratacion and use the current
                // culture's month abbreviation. The null-conditional chain makes each of them null
                // when InputParameter or DatosOperacion is null. FechaHora keeps the time and any
                // dot in the month name, while FechaValor and Fecha drop that dot and differ only
                // in letter case.
                FechaHora = InputParameter?.DatosOperacion?.FechaContratacion.ToString("dd/MMM/yyyy HH:mm").ToLower();
                FechaValor = InputParameter?.DatosOperacion?.FechaContratacion.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
                Fecha = InputParameter?.DatosOperacion?.FechaContratacion.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();

            }
            catch (Exception ex)
            {
                // Any failure while building the summary goes to the shared error handler, and the
                // finally block still clears IsBusy.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// The command is created on first access and cached in _finalizarCommand, so cancel and
        /// back navigation run the same instance.
        /// </summary>
        public IMvxAsyncCommand FinalizarCommand => _finalizarCommand ?? (_finalizarCommand = new MvxAsyncCommand(
               async () =>
               {
                   await ExecuteFinalizarCommand();
               },
               () => CanExecuteFinalizarCommand()));

        private async Task ExecuteFinalizarCommand()
        {
            try
            {
                IsBusy = true;
                var showOpinator = await ShouldShowOpinatorWebPage(); // Fetch URL before closing wizard
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
                if (showOpinator)
                {
                    await ShowOpinatorWebPage();
                }
              
                // Runs whether or not the survey page was opened, so every successful finish ends
                // at the root view.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFinalizarCommand()
        {
            return true;
        }

        public override async Task<bool> OnCancelRequested()
        {
            // Cancelling with the close icon does the same as finishing and returns true only
            // after the whole command has completed.
            await FinalizarCommand.ExecuteAsync();
            return true;
        }

        public override async Task OnBackNavigation()
        {

            await FinalizarCommand.ExecuteAsync();
        }
        /// <summary>
        /// Determines if the Opinator webpage should be shown.
        /// </summary>
        /// <returns>True if the URL is not empty, false otherwise.</returns>
        private async Task<bool> ShouldShowOpinatorWebPage()
        {
            try
            {
                // The manager is resolved from the IoC container on every call instead of being
                // held in a field.
                var _contratacionTarjetaManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();

                // The URL is kept in urlOpinator because ShowOpinatorWebPage reads it from there
                // instead of taking a parameter.
                urlOpinator = await _contratacionTarjetaManager.GetOpinatorUrl();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            // If the call throws, the error is handled and urlOpinator keeps its previous value.
            // That value is null unless an earlier call succeeded, and when it is null the page is
            // skipped.
            return !string.IsNullOrEmpty(urlOpinator);

        }

        /// <summary>
        /// Shows the Opinator webpage in the internal browser.
        /// </summary>
        private async Task ShowOpinatorWebPage()
        {
            // Navigate is not awaited, so this catch only sees exceptions thrown synchronously by
            // the call itself.
            try
            {
                // Navigate to the Opinator web page
                Navigate(Title, TipoAccion.InternalWeb, urlOpinator, string.Empty, false);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private string urlOpinator;
        private bool _pendingOpinator;

        /// <summary>
        /// Called when the view appears on the screen.
        /// </summary>
        public override async void ViewAppeared()
        {
            base.ViewAppeared();
            // The flag is cleared before the awaits, so if the view appears again the wizard is
            // not closed and the page is not reopened a second time.
            if (_pendingOpinator)
            {
                _pendingOpinator = false;
                // Unlike ExecuteFinalizarCommand, this path does not fetch the URL first. It
                // reuses whatever urlOpinator already holds and does not move to the root view
                // afterwards.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
                await ShowOpinatorWebPage();
            }
        }
    }
}
