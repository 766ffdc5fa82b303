/*
 * Presents the commercial-offer welcome step of onboarding in two stages on one screen: first the
 * advantages section, then the process section. Initialize loads a header image and two URLs from
 * the onboarding manager, then shows the advantages stage. The user must open the advantages URL
 * in an embedded web view before Continue is enabled. The first Continue press swaps to the
 * process stage, and the second logs an audit event and moves to the personal-data welcome screen.
 * Back closes this view model.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingWelcomeOfertaComercialViewModel : BaseViewModel<OnBoardingWelcomeOfertaComercialViewModelArg>
    {
        readonly IOnboardingManager _onboardingManager;
        readonly INotificationDeviceInfoService _deviceService;
        readonly IEventoManager _eventoManager;

        /// <summary>
        /// Services are resolved from the MvvmCross container when the view model is built, so they
        /// must be registered before navigation reaches this screen.
        /// </summary>
        public OnBoardingWelcomeOfertaComercialViewModel()
        {
            _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
            _deviceService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
        }

        public override void Prepare(OnBoardingWelcomeOfertaComercialViewModelArg parameter)
        {
            base.Prepare(parameter);
        }

        public override async Task Initialize()
        {
            await base.Initialize();
             try 
             {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Steps run in order: a failure in the image or URL load skips the visibility
                // changes below, leaving both sections hidden, and the handler navigates back.
                RutaImagen = await ObtenerImagen("onboardingcuentavamos");
                await LoadInformacionComercial();
                InformacionVentajasVisible = true;
                InformacionProcesoVisible = false;
             }
             catch(Exception exception)
             {
                await HandleTalvotixError(exception, navigateBack:true);
             }
             finally{
                 IsBusy = false;
             }
        }

        #region Properties

        byte[] _rutaImagen;
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        bool informacionVentajasVisible = false;
        public bool InformacionVentajasVisible
        {
            get => informacionVentajasVisible;
            set => SetProperty(ref informacionVentajasVisible, value);
        }

        bool informacionProcesoVisible = false;
        public bool InformacionProcesoVisible
        {
            get => informacionProcesoVisible;
            set => SetProperty(ref informacionProcesoVisible, value);
        }

        /// <summary>
        /// Starts empty, so the advantages command is disabled until LoadInformacionComercial sets
        /// a non-empty URL.
        /// </summary>
        string _urlInformacionVentajas = string.Empty;
        public string UrlInformacionVentajas
        {
            get => _urlInformacionVentajas;
            set 
            {
                SetProperty(ref _urlInformacionVentajas, value);
                // Setting the URL re-evaluates whether the advantages command can run; without
                // this, the command would keep the disabled state it had while the URL was empty.
                VerInformacionVentajasCommand.RaiseCanExecuteChanged();
            }
        }

        string _urlElProceso = string.Empty;
        public string UrlElProceso
        {
            get => _urlElProceso;
            set => SetProperty(ref _urlElProceso, value);
        }

        #endregion

        #region Commands

        IMvxAsyncCommand _verInformacionVentajasCommand;
        public IMvxAsyncCommand VerInformacionVentajasCommand => _verInformacionVentajasCommand ??= new MvxAsyncCommand(
            async () => await ExecuteVerInformacionVentajasCommand(),
            () => CanExecuteVerInformacionVentajasCommand());

        async Task ExecuteVerInformacionVentajasCommand()
        {
            try
            {
                var arg = new EmbedWebViewModelArgs
                    {
                        Title = "Clientes Talvotix",
                        Url = UrlInformacionVentajas
                    };
                await _navigationService.Navigate<EmbedWebViewModel, EmbedWebViewModelArgs>(arg);
                // After the web view is pushed, the screen stays busy for three seconds before
                // Continue is unlocked: opening the page at t=0 enables Continue at about t=3s. If
                // navigation throws, MasInformacionSelected stays false.
                IsBusy = true;
                await Task.Delay(3000);
                MasInformacionSelected = true;
            }
            catch (Exception exception)
            {
                 await HandleTalvotixError(exception, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteVerInformacionVentajasCommand() => !string.IsNullOrEmpty(UrlInformacionVentajas);

        IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(
            async () => await ExecuteContinuarCommand(),
            () => CanExecuteContinuarCommand());

        async Task ExecuteContinuarCommand()
        {
            try
            {
                // The first press only switches from advantages to process and returns; the second
                // press, with advantages hidden, does the audit and navigation. After Initialize,
                // press one shows the process section and press two navigates.
                if (InformacionVentajasVisible)
                {
                    InformacionVentajasVisible = false;
                    InformacionProcesoVisible = true;
                    return;
                }
                
                var deviceId = _deviceService.GetDeviceId();
                // The audit event is not awaited; LogExceptions receives its task, so navigation
                // proceeds right away.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.ContinuarHacerCuentaOnboarding).LogExceptions();
                await _navigationService.Navigate<OnBoardingTusDatosWelcomeViewModel>();
            }
            catch (Exception exception)
            {
                 await HandleTalvotixError(exception, false);
            }
        }
        /// <summary>
        /// Continue stays disabled until the advantages page has been opened once, because only
        /// that command sets MasInformacionSelected to true.
        /// </summary>
        private bool CanExecuteContinuarCommand() => MasInformacionSelected;
        #endregion

        /// <summary>
        /// Fetches the advantages URL and then the process URL, one after the other; the first
        /// assignment also refreshes the advantages command through its setter.
        /// </summary>
        private async Task LoadInformacionComercial() 
        {
            UrlInformacionVentajas = await _onboardingManager.InformacionComercial();
            UrlElProceso = await _onboardingManager.InformacionProceso(); 
        }

        #region Properties
        bool masInformacionSelected = false;
        public bool MasInformacionSelected
        {
            get => masInformacionSelected;
            set
            {
                SetProperty(ref masInformacionSelected, value);
                // Raising here lets bound controls enable Continue as soon as the flag flips.
                ContinuarCommand.RaiseCanExecuteChanged();
            }

        }

        #endregion

        #region Back navigation
        public override async Task OnBackNavigation()
        {
            // Back closes this view model directly, with no confirmation dialog or audit event.
            await _navigationService.Close(this);
        }
        #endregion
    }
}
