/*
 * View model for a new client's first onboarding welcome screen. Initialize loads the localized
 * title, the welcome image and the splash screen bytes while IsBusy is set, and starts an
 * onboarding audit event without awaiting it. EmpezarCommand moves on to the commercial offer
 * screen, and back navigation closes this view model. Failures while loading or navigating go
 * through HandleTalvotixError.
 */
using System;
using System.Threading.Tasks;
using Duende.IdentityModel.OidcClient.Results;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{    
    public class OnBoardingWelcomeNuevoClienteInicioViewModel : BaseViewModel
    {
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly IEventoManager _eventoManager;
        private readonly ISplashscreenManager _splashscreenManager;
        private IMvxAsyncCommand _empezarCommand;
        private byte[] splashScreen;
        private byte[] _rutaImagen;

        public OnBoardingWelcomeNuevoClienteInicioViewModel(INotificationDeviceInfoService deviceService, IEventoManager eventoManager, ISplashscreenManager splashscreenManager)
        {
            _deviceService = deviceService;
            _eventoManager = eventoManager;
            _splashscreenManager = splashscreenManager;
        }

        public override void Prepare()
        {
            base.Prepare();
        }
        
        public override async Task Initialize()
        {
            // This runs outside the try, so a failure here is not reported through
            // HandleTalvotixError.
            await base.Initialize();
            try
            {
                IsBusy = true;
                await Task.Delay(500);

                Title = GetLocalizedText("Title");
                RutaImagen = await ObtenerImagen("onboardingwelcome");

                var configuracionManager = MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                // The splash screen text is Base64-decoded, so null or malformed text throws here;
                // the catch below reports it and the screen keeps its earlier values.
                SplashScreen = Convert.FromBase64String(_splashscreenManager.GetSplashScreenLocal().SplashScreenImage);
                var deviceId = _deviceService.GetDeviceId();
                // The returned task is discarded rather than awaited, so loading finishes without
                // waiting for the audit call, and its asynchronous failures never reach the catch
                // below.
                _ = _eventoManager.RegistrarEventoOnboarding(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.OnboardingClienteDatosPersonales, "", "00000", "").LogExceptions();


            }
            catch (Exception exception)
            {
               await HandleTalvotixError(exception, true, "Client Operation", "");
            }
            finally
            {
                // Clearing IsBusy in finally ensures the busy state ends whether loading succeeded
                // or failed.
                IsBusy = false;
            }
        }
        
        public IMvxAsyncCommand EmpezarCommand
        {
            get
            {
                // The command is built once and cached, so every read of the property gives
                // bindings the same instance.
                _empezarCommand = _empezarCommand ?? new MvxAsyncCommand(async () =>
                {
                    await ExecuteEmpezarCommand();
                }, () =>
                {
                    return CanExecuteEmpezarCommand();
                });
                return _empezarCommand;
            }
        }
        private async Task ExecuteEmpezarCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingWelcomeOfertaComercialViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// This always yields true, so the command is always enabled.
        /// </summary>
        private bool CanExecuteEmpezarCommand()
        {
            var retValue =  true;
            return retValue;
        }

        public byte[] SplashScreen
        {
            get { return splashScreen; }
            // SetProperty raises a change notification, which lets bound views refresh the image.
            set { SetProperty(ref splashScreen, value, nameof(SplashScreen)); }
        }

        public byte[] RutaImagen
        {
            get { return _rutaImagen; }
            set { SetProperty(ref _rutaImagen, value, nameof(RutaImagen)); }
        }
        /// <summary>
        /// Going back closes this view model instead of using default back handling.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

    }

    /// <summary>
    /// Argument type with no members, so it carries no data.
    /// </summary>
    public class OnBoardingWelcomeOfertaComercialViewModelArg
    {
        public OnBoardingWelcomeOfertaComercialViewModelArg()
        {

        }
    }
}
