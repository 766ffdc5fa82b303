/*
 * Shows a notice screen before a card is requested from a model. Initialize sets the localized
 * title, a model text built from the selected card's name and the card's plastic, and then sends
 * an analytics state for the start of the process. Continuing passes the same flat properties,
 * selected card and motive on to AltaTarjetaConModeloViewModel. Closing goes back to the root
 * view, while back and cancel both close the whole wizard. _flat is assigned in Initialize before
 * IniciarAltaConModeloFlat changes and reads it, so that order must be kept.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo
{

    /// <summary>
    /// Input for the notice screen: the card chosen as the model and the reason for the request,
    /// both handed on unchanged to the next step.
    /// </summary>
    public class AltaTarjetaConModeloAvisoViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        public MotivoSolicitudTarjetaDto Motivo { get; set; }
    }
    public class AltaTarjetaConModeloAvisoViewModel : BaseReturnableWizardViewModel<AltaTarjetaConModeloAvisoViewModelArgs>
    {
        #region Properties
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #endregion


        /// <summary>
        /// Analytics properties for this flow; Initialize assigns it and IniciarAltaConModeloFlat
        /// fills in the process and product names.
        /// </summary>
        private PropiedadesFlat _flat { get; set; }


        public AltaTarjetaConModeloAvisoViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Falls back to a new instance with a default process origin when no flat was
                // passed in, so the analytics code below always has an object to write to.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas" };

                await Task.Delay(300);

                // The card name fills the placeholder in the localized format; if the input or the
                // card is missing, string.Format renders the null as an empty string.
                TarjetaModelo = string.Format(GetLocalizedText("TarjetaModelo"), InputParameter?.TarjetaSeleccionada?.Nombre);

                Plastico = InputParameter?.TarjetaSeleccionada.Plastico;

                IniciarAltaConModeloFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs on success and on error, so the busy indicator is always cleared.
                IsBusy = false;
            }
        }
        #region BindableProperties
        private string _Plastico;
        public string Plastico
        {
            get => _Plastico;
            set => SetProperty(ref _Plastico, value);
        }
        private string _TarjetaModelo;
        public string TarjetaModelo
        {
            get => _TarjetaModelo;
            set => SetProperty(ref _TarjetaModelo, value);
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // Created on first access and cached, so bindings always get the same command
                // instance.
                return _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand());
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), CanExecuteContinuarCommand);
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                AltaTarjetaConModeloViewModelArgs args = new AltaTarjetaConModeloViewModelArgs
                {
                    Flat = InputParameter?.Flat,
                    TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                    Motivo = (MotivoSolicitudTarjetaDto)InputParameter?.Motivo,
                };
                await _navigationService.Navigate<AltaTarjetaConModeloViewModel, AltaTarjetaConModeloViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
        #endregion

        //EVENTOS LOCALES
        public override Task OnBackNavigation()
        {
            // Going back does not step back inside the flow; it closes the whole wizard.
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }

        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Requires _flat to be set already, which Initialize does just before calling this. It
        /// builds a data layer for step 1 with status "iniciado", using the flat's transaction id
        /// for both the transaction and event 1, and tracks it as a state.
        /// </summary>
        private void IniciarAltaConModeloFlat()
        {
            _flat.ProcessName = "contratar tarjeta financiera alta con modelo";
            _flat.ProductName = InputParameter?.TarjetaSeleccionada?.Nombre;

            var customData = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("tarjetas", "contratar tarjeta financiera alta con modelo", "1 inicio", "", "", "")
                .WithProductName(_flat?.ProductName)
                .WithProductType("tarjetas")
                .WithProcessStep("1")
                .WithProductArea("particulares")
                .WithProcessType("contratacion")
                .WithProcessName(_flat?.ProcessName)
                .WithProcessStatus("iniciado")
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .WithEvent(1, _flat?.TransactionId)
                .Build();

            TrackState(customData);
        }
    }
}
