/*
 * Runs the welcome step, step 1 of the device-registration wizard. Continue stays disabled until
 * Aceptado becomes true. The acceptance command opens an embedded web page and then toggles
 * Aceptado, whose setter refreshes Continue's enabled state. Continue forwards the incoming Flat
 * data to the next step, and Close goes to the confirmation screen. The analytics data layer
 * reports the process as started at step 1.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class GestionDispositivosAgregarDispositivoWelcomeViewModelArgs : BaseViewModelArgs
    {
        public GestionDispositivosAgregarDispositivoWelcomeViewModelArgs()
        {
        }
    }

    public class GestionDispositivosAgregarDispositivoWelcomeViewModel : BaseReturnableWizardViewModel<GestionDispositivosAgregarDispositivoWelcomeViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public GestionDispositivosAgregarDispositivoWelcomeViewModel()
        {
        }

        public override async System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The image is loaded as raw bytes by resource key, and any failure goes to the
                // handler with the initialization flag.
                RutaImagen = await ObtenerImagen("controldedispositivosaltaprimerdispositivowelcome");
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


        private byte[] _rutaImagen;
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(),
            () => CanExecuteContinuarCommand()));

        /// <summary>
        /// Forwards only the Flat data. Because of CanExecuteContinuarCommand, this runs only after
        /// acceptance has been toggled on.
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteContinuarCommand()
        {
            try
            {
                GestionDispositivosAgregarDispositivoContinuarViewModelArgs args =
                    new GestionDispositivosAgregarDispositivoContinuarViewModelArgs()
                    {
                        Flat = InputParameter?.Flat
                    };
                await _navigationService.Navigate<GestionDispositivosAgregarDispositivoContinuarViewModel, GestionDispositivosAgregarDispositivoContinuarViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Aceptado starts false, so Continue is disabled until the first successful acceptance
        /// toggle.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return Aceptado;
        }

        private IMvxAsyncCommand _seleccionarAceptacionCommand;
        public IMvxAsyncCommand SeleccionarAceptacionCommand => _seleccionarAceptacionCommand ?? (_seleccionarAceptacionCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarAceptacionCommand(),
            () => CanExecuteSeleccionarAceptacionCommand()));

        /// <summary>
        /// Aceptado is flipped only after the web view navigation returns without throwing. A
        /// second tap flips it back to false, which disables Continue again.
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteSeleccionarAceptacionCommand()
        {
            try
            {
                await _navigationService.Navigate<EmbedWebViewModel, EmbedWebViewModelArgs>(new EmbedWebViewModelArgs()
                {
                    Title = "Control dispositivo seguro",
                    Url = "https://www.talvotix.example/particulares/blog-splash/actualidad/importancia-registrar-movil/"
                });

                Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always true, so acceptance can be toggled at any time.
        /// </summary>
        private bool CanExecuteSeleccionarAceptacionCommand()
        {
            return true;
        }
        private bool aceptado;
        public bool Aceptado
        {
            get { return aceptado; }
            set
            {
                // The value is stored before CanExecuteChanged is raised, so ContinuarCommand
                // reads the new state. Without the raise, Continue would keep its old enabled
                // state.
                SetProperty(ref aceptado, value);
                ((IMvxCommand)ContinuarCommand)?.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand()));

        /// <summary>
        /// Closing opens the same confirmation screen as answering "No" in step 3, with no
        /// arguments.
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.Navigate<GestionDispositivosAgregarDispositivoEstasSeguroViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }

        /// <summary>
        /// Same process name as steps 3 and 4, but with status "iniciado" and event 1 to mark the
        /// start of the flow.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("control dispositivos", "alta dispositivo seguro", "1 inicio", "", "", "")
                .WithProductType("control dispositivos")
                .WithProcessStep("1")
                .WithProcessType("operativa cliente")
                .WithProcessName("alta dispositivo seguro")
                .WithProcessStatus("iniciado")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(1, InputParameter?.Flat?.TransactionId)
                .Build();
        }
    }
}
