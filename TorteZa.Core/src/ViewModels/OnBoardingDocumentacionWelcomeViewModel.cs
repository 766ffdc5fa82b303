/*
 * Introduces the documentation stage of onboarding and, on continue, makes sure the customer
 * registration has been processed before moving to the data declaration screen. EsAltaParcial from
 * the arguments selects the description text, the loading messages and the flag forwarded to the
 * next screen. ProcesarAltaCliente runs only when AltaClienteProcesado reports false, with a
 * rotating loading message shown while it runs. A non-matching state after processing and any
 * exception both lead to the recognition-service error screen rather than to HandleTalvotixError.
 * Back navigation asks for confirmation and abandons the process.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingDocumentacionWelcomeViewModel : BaseViewModel<OnBoardingDocumentacionWelcomeViewModelArgs>
    {
        private readonly IOnboardingManager _onBoardingManager;
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly IEventoManager _eventoManager;
        private byte[] _rutaImagen;
        private string _descripcionVisualizarDocumentos;
        public OnBoardingDocumentacionWelcomeViewModel(IOnboardingManager onBoardingManager, INotificationDeviceInfoService deviceService, IEventoManager eventoManager)
        {
            _onBoardingManager = onBoardingManager;
            _deviceService = deviceService;
            _eventoManager = eventoManager;
        }
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                this.RutaImagen = await ObtenerImagen("onboardingcontratoyfirma");
                // A missing InputParameter counts as a full registration, so the full-registration
                // description is shown.
                DescripcionVisualizarDocumentos = InputParameter?.EsAltaParcial ?? false
                    ? GetLocalizedText("VisualizaDocumentosAltaParcial")
                    : GetLocalizedText("VisualizaDocumentos");
                _deviceService.GetDeviceId();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        public string DescripcionVisualizarDocumentos
        {
            get => _descripcionVisualizarDocumentos;
            set => SetProperty(ref _descripcionVisualizarDocumentos, value);
        }


        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => { await ExecuteContinuarCommand(); }, () => CanExecuteContinuarCommand()));
        private async Task ExecuteContinuarCommand()
        {
            // Declared outside the try so the finally block can cancel and dispose it; it stays
            // null when the registration was already processed.
            CancellationTokenSource? ctsMensaje = null;
            try
            {
                // The suggestion alert is awaited, so IsBusyDocumento is set only after the user
                // dismisses it.
                await _navigationService.ShowAlertDialogAsync(GetLocalizedText("Sugerencia"), GetLocalizedText("SugerenciaTitulo"), GetLocalizedText("Continuar"));

                IsBusyDocumento = true;

                var Onboardings = IoCProvider.Resolve<IOnboardingManager>();
                //Guardamos el evento de que se ha iniciado el alta
                var onboardigState = await Onboardings.GetEstado();
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.ONBOARDING_INICIO_ALTA, "", onboardigState.Contacto.NumeroDocumento, "").LogExceptions();
                //Miramos si ya hemos procesado el alta de cliente con anterioridad
                if (!await _onBoardingManager.AltaClienteProcesado())
                {
                    ctsMensaje = new CancellationTokenSource();
                    // Not awaited, so the messages rotate while ProcesarAltaCliente runs; the
                    // Cancel call in the finally block stops the loop.
                    IniciarSecuenciaMensajeCargando(ctsMensaje.Token);
                    await _onBoardingManager.ProcesarAltaCliente();
                    // The state is read again because the check below must see the result of
                    // processing, not the state read before it.
                    onboardigState = await _onBoardingManager.GetEstado();
                    // Any state other than "18" sends the user to the error screen with the
                    // ParaCompletarTuAlta text and returns early; the finally block still stops
                    // the messages and clears IsBusyDocumento.
                    if (onboardigState.Estado != "18")
                    {
                        var loginErrorArgs = new OnBoardingSobreMiFalloBaseViewModelArgs
                        {
                            ErrorMessage = GetLocalizedText("ParaCompletarTuAlta")
                        };
                        await this._navigationService.Navigate<OnBoardingSobreMiErrorServicioReconocimientoViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(loginErrorArgs);
                        return;
                    }
                }
                var obd=new OnBoardingDocumentacionDeclaracionDatosViewModelArgs
                {
                    EsAltaParcial = InputParameter?.EsAltaParcial ?? false
                };
                await this._navigationService.Navigate<OnBoardingDocumentacionDeclaracionDatosViewModel, OnBoardingDocumentacionDeclaracionDatosViewModelArgs>(obd);

            }
            catch (Exception e)
            {

                // Obtén el estado más reciente antes de navegar a la pantalla de fallo
                try
                {
                    var onboardigState = await _onBoardingManager.GetEstado();
                }
                catch
                {
                }
                // Every exception from the steps above, including a failed alert or navigation,
                // ends here with the generic host error text instead of going to
                // HandleTalvotixError.
                var loginErrorArgs = new OnBoardingSobreMiFalloBaseViewModelArgs
                {
                    ErrorMessage = GetLocalizedSharedText("MensajeErrorFalloReconocimientoHost")
                };
                await this._navigationService.Navigate<OnBoardingSobreMiErrorServicioReconocimientoViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(loginErrorArgs);
            }
            finally
            {
                // Runs on success, on the early return and on error alike, so the loading messages
                // never outlive the command.
                ctsMensaje?.Cancel();
                ctsMensaje?.Dispose();
                IsBusyDocumento = false;
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
        /// <summary>
        /// Shows each message for ten seconds in order: for a full registration the three texts
        /// appear at 0, 10 and 20 seconds and the loop ends after 30 seconds, while a partial
        /// registration shows only the GenerandoAltaBanca text. Cancelling the token stops the loop
        /// before the next message, and Task.Delay cuts the current wait short by throwing.
        /// </summary>
        public async Task IniciarSecuenciaMensajeCargando(CancellationToken ct)
        {

            //Definimos los mensajes a mostrar y los despachamos con un tiempo de espera
            var mensajes = InputParameter?.EsAltaParcial ?? false
                    ? [GetLocalizedText("GenerandoAltaBanca")]
                    : new[] { GetLocalizedText("GenerandoAltaCuenta"), GetLocalizedText("GenerandoAltaTarjeta"), GetLocalizedText("GenerandoAltaBanca") };
            var index = 0;
            while (!ct.IsCancellationRequested && index < mensajes.Length)
            {
                CargandoStr = mensajes[index];
                index++;
                await Task.Delay(TimeSpan.FromSeconds(10), ct);
            }
        }
        /// <summary>
        /// Only a confirmed dialog logs the abandon event, cancels onboarding and returns to the
        /// public home; a failure in any of these steps goes to HandleTalvotixError.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                var result2 = await _navigationService.ShowConfirmationCustomDialogAsync(
                    GetLocalizedSharedText("EstasSeguroDescripcion"),
                    GetLocalizedSharedText("EstasSeguro"),
                    GetLocalizedSharedText("Salir"),
                    GetLocalizedSharedText("Cancelar"));

                if (result2)
                {
                    var _onBoardingManager = IoCProvider.Resolve<IOnboardingManager>();
                    var onboardigState = await IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                    IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.ONBOARDING_ABANDONO_PANTALLA, "", onboardigState.Contacto.NumeroDocumento, "").LogExceptions();
                    await _onBoardingManager.CancelarProceso();
                    this.RequestNavigateToHomePublica(false);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
    }
}
