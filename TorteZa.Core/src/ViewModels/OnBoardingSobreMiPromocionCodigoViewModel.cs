/*
 * Runs the onboarding step where the user can enter a promotional code or skip it. Continuar asks
 * the onboarding manager to validate the entered text. Only a true result leads to confirming the
 * code and moving on. Any other result shows an invalid-code dialog and the user stays on this
 * screen. Cancelar confirms a null code instead. Both commands then go through
 * NavegarASiguientePaso, which reads the configuration and picks either the payroll promotion
 * screen or a screen chosen from the onboarding state. The exit command asks for confirmation,
 * audits the cancellation, cancels the process and returns to the public home.
 */
namespace TorteZa.Core.ViewModels
{
    using System.Linq;
    using System.Threading.Tasks;
    using TorteZa.Core.Helpers;
    using TorteZa.Core.JaltatixManagers;
    using TorteZa.Core.Models;
    using TorteZa.Core.Services;
    using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
    using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
    using MvvmCross.Commands;
    using IoC = MvvmCross.Mvx;

    public class OnBoardingSobreMiPromocionCodigoViewModel : BaseViewModel<OnBoardingSobreMiPromocionCodigoViewModelArgs>
    {
        /// <summary>
        /// Resolved from the container in the constructor rather than injected; validation,
        /// confirmation and state reads in this class go through this instance.
        /// </summary>
        private readonly IOnboardingManager _onboardingManager;

        public OnBoardingSobreMiPromocionCodigoViewModel()
        {
            _onboardingManager = IoC.IoCProvider.Resolve<IOnboardingManager>();
        }
        public override void Prepare(OnBoardingSobreMiPromocionCodigoViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }


        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is reset in the finally block, so the busy indicator clears even when
                // loading the localized title throws.
                IsBusy = true;

                this.Title = GetLocalizedText("Title");
                
            }
            catch (System.Exception ex)
            {
                // Initialization errors pass the extra true flag, which the command handlers below
                // do not pass.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }


        private string _codigoPromocional = string.Empty;
        /// <summary>
        /// The setter is public so the view can bind the entered code; every change re-evaluates
        /// whether Continuar can run.
        /// </summary>
        public string CodigoPromocional
        { 
            get => _codigoPromocional;
            set
            {
                SetProperty(ref _codigoPromocional, value);
                // The command is created lazily, so this first raise may be what builds it.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The result is nullable; the caller treats null the same as false.
        /// </summary>
        private async Task<bool?> ValidarCodigoPromocional()
        {
            return await _onboardingManager.ValidarCodigoPromocional(CodigoPromocional);
        }

        private IMvxAsyncCommand? _continuarCommand;
        /// <summary>
        /// The ??= keeps one command instance, so bindings and RaiseCanExecuteChanged act on the
        /// same object.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand =>
            _continuarCommand ??= new MvxAsyncCommand(
                async () => { await ExecuteContinuarCommand(); }, () => { return CanExecuteContinuarCommand(); });

        /// <summary>
        /// The code is confirmed only after validation returns true, and confirmation comes before
        /// the success dialog, the audit event and navigation. A failure in confirmation therefore
        /// skips all three and goes to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                bool? validoCodigo = await ValidarCodigoPromocional();
                // Three outcomes: true leads to confirmation, while false or null (for example a
                // manager that could not decide) both fall to the invalid-code dialog.
                if (validoCodigo.HasValue && validoCodigo.Value)
                {
                    await _onboardingManager.ConfirmarCodigoPromocional(CodigoPromocional);
                    await this._navigationService.ShowAlertDialogAsync(
                    message: GetLocalizedText("CodigoPromocionalValido"),
                    title: GetLocalizedText("Exito"),
                    cancelText: GetLocalizedSharedText("Ok"));

                    // The returned task is not awaited, so navigation does not wait for the audit
                    // registration.
                    IoC.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.CampanaPrescripcionOnboarding, "", "00000", CodigoPromocional).LogExceptions();

                    await NavegarASiguientePaso();
                }
                else
                {
                    // No confirmation call is made on this branch, and no navigation happens, so
                    // the user can edit the code and retry.
                    await this._navigationService.ShowAlertDialogAsync(
                    message: GetLocalizedText("CodigoPromocionalInvalido"),
                    title: GetLocalizedText("Error"),
                    cancelText: GetLocalizedSharedText("Ok"));
                }
            }
            catch (System.Exception ex)
            {
                // Failures from validation, confirmation, dialogs or navigation all end here, and
                // IsBusy is still cleared by the finally block.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            // Only emptiness is checked, so whitespace such as " " enables the command and is sent
            // to the manager for validation.
            return !string.IsNullOrEmpty(CodigoPromocional);
        }

        private IMvxAsyncCommand? _cancelarCommand;
        public IMvxAsyncCommand CancelarCommand =>
            _cancelarCommand ??= new MvxAsyncCommand(
                async () => { await ExecuteCancelarCommand(); }, () => { return CanExecuteCancelarCommand(); });

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                IsBusy = true;
                // Skipping still calls ConfirmarCodigoPromocional, with null instead of a code,
                // and navigation only follows if that call completes without throwing.
                await _onboardingManager.ConfirmarCodigoPromocional(null);
                await NavegarASiguientePaso();
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteCancelarCommand()
        {
            // Always true, so Cancelar is never disabled.
            return true;
        }


        /// <summary>
        /// Reads the onboarding state fresh on each call. Pending and unlisted states both go to
        /// the validating screen, NoOk goes to the failure screen with a localized message, and OK
        /// branches on the state's flags.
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
                    // The community administrator flag is tested before EsSoloHipotecario, so when
                    // both are set the administrator screen wins.
                    if (estado.EsAdministradorComunidad)
                    {
                        // PermiteAltaCompleta is false only when TipoActividadId equals 3; any
                        // other id, for example 1, gives true.
                        await this._navigationService.Navigate<OnBoardingAdministradorComunidadesWelcomeViewModel, OnBoardingAdministradorComunidadesWelcomeViewModelArgs>
                        (new OnBoardingAdministradorComunidadesWelcomeViewModelArgs()
                        {
                            PermiteAltaCompleta = estado.SobreMiInformacionLaboral.TipoActividadId != 3
                        }

                        );
                    }
                    else if (estado.EsSoloHipotecario)
                    {
                        await this._navigationService.Navigate<OnBoardingHipotecasWelcomeViewModel, OnBoardingHipotecasWelcomeViewModelArgs>
                            (new OnBoardingHipotecasWelcomeViewModelArgs()
                            {
                                PermiteAltaCompleta = estado.SobreMiInformacionLaboral.TipoActividadId != 3
                            }

                            );
                    }
                    else
                    {
                        await this._navigationService.Navigate<OnBoardingDocumentacionWelcomeViewModel, OnBoardingDocumentacionWelcomeViewModelArgs>(new OnBoardingDocumentacionWelcomeViewModelArgs() { EsAltaParcial = false });
                    }
                    break;
                case EstadoOnboarding.EstadoConfirmadoMelnodexNoOk:
                    await this._navigationService.Navigate<OnBoardingSobreMiFalloValidacionViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(new OnBoardingSobreMiFalloBaseViewModelArgs() { ErrorMessage = GetLocalizedText("MensajeErrorNoOk") });
                    break;
                // Any state value not matched above takes the same route as the pending case.
                default:
                    await _navigationService.Navigate<OnBoardingSobreMiValidandoViewModel>();
                    break;
            }
        }

        private async Task NavegarAPromocionNomina()
        {
            await _navigationService.Navigate<OnBoardingSobreMiPromocionNominaViewModel>();
        }

        /// <summary>
        /// The configuration is fetched on every call. The payroll screen is chosen only when some
        /// feature has type PromocionNomina and Habilitada true. For example, an empty list or a
        /// list holding only {PromocionNomina, false} routes by onboarding state instead.
        /// </summary>
        private async Task NavegarASiguientePaso()
        {
            IConfiguracionManager configuracionManager = IoC.IoCProvider.Resolve<IConfiguracionManager>();
            var configuracion = await configuracionManager.GetConfiguracion();
            bool promocionNominaHabilitada = configuracion.Funcionalidades.Any(f => f.TipoFuncionalidad == FuncionalidadEnum.PromocionNomina && f.Habilitada);

            if (promocionNominaHabilitada)
            {
                await NavegarAPromocionNomina();
            }
            else
            {
                await NavegarSegunEstadoProceso();
            }                
        }

        private IMvxAsyncCommand? showMensajeEstasSeguroCommand;
        /// <summary>
        /// Built without a can-execute predicate, so the command is always runnable.
        /// </summary>
        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand =>
            showMensajeEstasSeguroCommand ??
            (showMensajeEstasSeguroCommand = new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand));

        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            // The dialog call sits outside the try block. Only a true answer proceeds, and
            // declining does nothing.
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
                // The state is read to get the document number for the audit event; if this read
                // throws, neither the audit nor the cancellation happens.
                var estadoProceso = await IoC.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                IoC.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.CancelarONB, nif: estadoProceso.Contacto.NumeroDocumento).LogExceptions();
                // The cancellation is awaited before going to the public home with completeLogout
                // false; if it throws, the user stays here and the error is handled below.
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

        /// <summary>
        /// Unlike the other commands, this one does not toggle IsBusy.
        /// </summary>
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
    }
}
