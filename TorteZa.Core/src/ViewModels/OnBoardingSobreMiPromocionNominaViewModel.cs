/*
 * Runs the onboarding step that offers a payroll promotion. Initialize fetches the "more
 * information" URL and then shows the yes/no selection buttons. Answering yes hides them.
 * Continuar takes the current labor data from the onboarding state, replaces only
 * NominaDomiciliada with the entered amount, and saves the result. It then routes to the next
 * screen from a freshly read state. Back navigation and the exit command share one
 * confirm-then-cancel flow.
 */
namespace TorteZa.Core.ViewModels
{
    using System.Threading.Tasks;
    using TorteZa.Core.Helpers;
    using TorteZa.Core.JaltatixManagers;
    using TorteZa.Core.Models;
    using TorteZa.Core.Services;
    using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
    using MvvmCross.Commands;
    using System;
    using IoC = MvvmCross.Mvx;

    /// <summary>
    /// Carries no data; it only satisfies the generic base view model.
    /// </summary>
    public class OnBoardingSobreMiPromocionNominaViewModelArg
    {
    }

    public class OnBoardingSobreMiPromocionNominaViewModel : BaseViewModel<OnBoardingSobreMiPromocionNominaViewModelArg>
    {
        /// <summary>
        /// Resolved from the container in the constructor, while the other three services arrive as
        /// constructor parameters.
        /// </summary>
        private readonly IOnboardingManager _onboardingManager;
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly ILocalizationService _localizationService;
        private readonly IEventoManager _eventoManager;

        public OnBoardingSobreMiPromocionNominaViewModel(
            INotificationDeviceInfoService deviceService,
            ILocalizationService localizationService,
            IEventoManager eventoManager)
        {
            _onboardingManager = IoC.IoCProvider.Resolve<IOnboardingManager>();
            _deviceService = deviceService;
            _localizationService = localizationService;
            _eventoManager = eventoManager;
        }
        public override void Prepare(OnBoardingSobreMiPromocionNominaViewModelArg parameter)
        {
            base.Prepare(parameter);
        }


        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                this.Title = GetLocalizedText("Title");

                // The URL setter also re-evaluates the link command. If this call throws,
                // BotonesSeleccionVisible is never set and stays false.
                UrlMasInformacion = await _onboardingManager.InformacionComercial();
                // Setting this to true is what enables RespuestaSi, because that command's
                // predicate reads this property.
                BotonesSeleccionVisible = true;
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool _botonesSeleccionVisible;
        public bool BotonesSeleccionVisible
        {
            get => _botonesSeleccionVisible;
            // Only this class changes visibility. Each change re-raises can-execute on three
            // commands, and only RespuestaSi's predicate reads this value directly.
            private set
            {
                SetProperty(ref _botonesSeleccionVisible, value);

                RespuestaSiCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
                VerEnlacePromocionCommand.RaiseCanExecuteChanged();
            }
        }


        private string _importeNomina = string.Empty;
        public string ImporteNomina
        {
            get => _importeNomina;
            set
            {
                SetProperty(ref _importeNomina, value);
                    // Re-evaluates Continuar, whose predicate validates the text on every
                    // keystroke.
                    ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

                private string _urlMasInformacion = string.Empty;
        public string UrlMasInformacion
        {
            get => _urlMasInformacion;
            set
            {
                // The link command becomes runnable once this is non-empty.
                SetProperty(ref _urlMasInformacion, value);
                VerEnlacePromocionCommand.RaiseCanExecuteChanged();
            }
        }


        private IMvxAsyncCommand? _respuestaSiCommand;
        public IMvxAsyncCommand RespuestaSiCommand =>
            _respuestaSiCommand ??= new MvxAsyncCommand(
                async () => { await ExecuteRespuestaSiCommand(); }, () => { return CanExecuteRespuestaSiCommand(); });

        /// <summary>
        /// Hiding the buttons also disables this command through its own predicate, so it runs once
        /// per load. Only Initialize sets visibility back to true.
        /// </summary>
        private async Task ExecuteRespuestaSiCommand()
        {
            try
            {
                BotonesSeleccionVisible = false;
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteRespuestaSiCommand()
        {
            return BotonesSeleccionVisible;
        }



        private IMvxAsyncCommand? _verEnlacePromocionCommand;
        public IMvxAsyncCommand VerEnlacePromocionCommand =>
            _verEnlacePromocionCommand ??= new MvxAsyncCommand(
                async () => { await ExecuteVerEnlacePromocionCommand(); }, () => { return CanExecuteVerEnlacePromocionCommand(); });

        private async Task ExecuteVerEnlacePromocionCommand()
        {
            try
            {
                // The title is a fixed literal rather than localized text; the URL is passed
                // exactly as received.
                EmbedWebViewModelArgs args = new EmbedWebViewModelArgs
                {
                    Title = "Clientes Talvotix",
                    Url = UrlMasInformacion
                };

                await _navigationService.Navigate<EmbedWebViewModel, EmbedWebViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVerEnlacePromocionCommand()
        {
            // An empty URL, for example before Initialize finishes or after it fails, keeps the
            // link command disabled.
            return !string.IsNullOrEmpty(UrlMasInformacion);
        }




        private IMvxAsyncCommand? _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand =>
            _continuarCommand ??= new MvxAsyncCommand(
                async () => { await ExecuteContinuarCommand(); }, () => { return CanExecuteContinuarCommand(); });

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                string deviceId = _deviceService.GetDeviceId();

                EstadoOnboarding estado = await _onboardingManager.GetEstado();
                var datosLaborales = new EstadoOnboarding.DatosLaborales
                {
                    ActividadGeneradoraIngresosId = estado.SobreMiInformacionLaboral.ActividadGeneradoraIngresosId,
                    ActividadProfesionalId = estado.SobreMiInformacionLaboral.ActividadProfesionalId,
                    InicioActividadProfesional = estado.SobreMiInformacionLaboral.InicioActividadProfesional,
                    IngresosAnualesId = estado.SobreMiInformacionLaboral.IngresosAnualesId,
                    ProcedenciaFondosId = estado.SobreMiInformacionLaboral.ProcedenciaFondosId,
                    SectorActividadId = estado.SobreMiInformacionLaboral.SectorActividadId,
                    SubsectorActividadId = estado.SobreMiInformacionLaboral.SubsectorActividadId,
                    TipoActividadId = estado.SobreMiInformacionLaboral.TipoActividadId,
                    NominaDomiciliada = (string.IsNullOrEmpty(ImporteNomina)) ? 0 : ImporteNomina.ToDouble(),
                    NombreEmpresa = estado.SobreMiInformacionLaboral.NombreEmpresa,
                    ConsentimientoTGSS = estado.SobreMiInformacionLaboral.ConsentimientoTGSS
                };

                // The update completes before routing, and the routing method calls GetEstado
                // again, so it sees the state after this update.
                await _onboardingManager.ActualizarDatosLaborales(datosLaborales);

                await NavegarSegunEstadoProceso();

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
        private bool CanExecuteContinuarCommand()
        {
            // An empty amount is accepted and stored as 0; otherwise the localization service must
            // accept the text, and text it rejects disables Continuar.
            return (string.IsNullOrEmpty(ImporteNomina) || _localizationService.ValidarImporte(ImporteNomina));
        }




        /// <summary>
        /// Uses the same state mapping as the promotional code screen, except that the
        /// administrator and mortgage welcome screens are opened here without arguments.
        /// </summary>
        private async Task NavegarSegunEstadoProceso()
        {
            EstadoOnboarding estado = await _onboardingManager.GetEstado();
            switch (estado.Estado)
            {
                case EstadoOnboarding.EstadoConfirmadoMelnodexPendiente:
                    await _navigationService.Navigate<OnBoardingSobreMiValidandoViewModel>();
                    break;

                case EstadoOnboarding.EstadoConfirmadoMelnodexOK:
                    // The administrator flag is checked first, so it wins when EsSoloHipotecario
                    // is also set.
                    if (estado.EsAdministradorComunidad)
                    {
                        await _navigationService.Navigate<OnBoardingAdministradorComunidadesWelcomeViewModel>();
                    }
                    else if (estado.EsSoloHipotecario)
                    {
                        await _navigationService.Navigate<OnBoardingHipotecasWelcomeViewModel>();
                    }
                    else
                    {
                        await this._navigationService.Navigate<OnBoardingDocumentacionWelcomeViewModel, OnBoardingDocumentacionWelcomeViewModelArgs>(new OnBoardingDocumentacionWelcomeViewModelArgs() { EsAltaParcial = false });
                    }
                    break;

                case EstadoOnboarding.EstadoConfirmadoMelnodexNoOk:
                    await this._navigationService.Navigate<OnBoardingSobreMiFalloValidacionViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(new OnBoardingSobreMiFalloBaseViewModelArgs() { ErrorMessage = GetLocalizedText("MensajeErrorNoOk") });
                    break;

                // Unlisted state values take the same route as the pending case.
                default:
                    await _navigationService.Navigate<OnBoardingSobreMiValidandoViewModel>();
                    break;
            }
        }

        private IMvxAsyncCommand? showMensajeEstasSeguroCommand;
        /// <summary>
        /// Built without a can-execute predicate, so it is always runnable.
        /// </summary>
        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand =>
            showMensajeEstasSeguroCommand ??
            (showMensajeEstasSeguroCommand = new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand));

        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            // The dialog sits outside the try block; a false answer leaves the user on this screen
            // with nothing else done.
            if (await this._navigationService.ShowConfirmationCustomDialogAsync(
                   GetLocalizedSharedText("EstasSeguroDescripcion"),
                   GetLocalizedSharedText("EstasSeguro"),
                   GetLocalizedSharedText("Salir"),
                   GetLocalizedSharedText("Cancelar"),
                   false))
            {
                try
                {
                IOnboardingManager _onBoardingManager = IoC.IoCProvider.Resolve<IOnboardingManager>();
                // The state supplies the document number for the audit event; a failure here skips
                // the audit, the cancellation and the navigation.
                var estadoProceso = await IoC.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                IoC.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.CancelarONB, nif: estadoProceso.Contacto.NumeroDocumento).LogExceptions();
                // Awaited before navigating, so a failed cancellation keeps the user here and goes
                // to HandleTalvotixError.
                await _onBoardingManager.CancelarProceso();
                this.RequestNavigateToHomePublica(completeLogout: false);
                }
                catch (System.Exception ex)
                {
                    await HandleTalvotixError(ex);
                }
            }
        }

        private IMvxAsyncCommand? _ayudaCommand;
        public IMvxAsyncCommand AyudaCommand =>
            _ayudaCommand ??= new MvxAsyncCommand(
                async () => { await ExecuteAyudaCommand(); });

        private async Task ExecuteAyudaCommand()
        {
            try
            {

                await this._navigationService.Navigate<OnBoardingAyudaViewModel>();

            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Back navigation runs the exit confirmation instead of going back, and the base
        /// implementation is not called. Declining keeps the user on this screen, and confirming
        /// cancels the process and goes to the public home.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteShowMensajeEstasSeguroCommand();
        }
    }
}
