/*
 * Presents the mortgage onboarding welcome with two ways forward, both leading to the
 * documentation welcome screen: ContinuarCommand starts a partial registration and
 * ContratarProductosCommand a full one. Initialize loads the image and shows the full-registration
 * option only when the arguments allow it. Back navigation asks for confirmation and, if the user
 * accepts, logs the abandon event, cancels onboarding and returns to the public home.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross.Commands;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The setter is internal, so only code in the same assembly can set PermiteAltaCompleta.
    /// </summary>
    public class OnBoardingHipotecasWelcomeViewModelArgs
    {
        /// <summary>
        /// Determina si el cliente puede hacer el alta completa
        /// </summary>
        public bool PermiteAltaCompleta { get; internal set; }
    }
    public class OnBoardingHipotecasWelcomeViewModel : BaseViewModel<OnBoardingHipotecasWelcomeViewModelArgs>
    {
        private readonly IOnboardingManager _onBoardingManager;
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly IEventoManager _eventoManager;
        private byte[] _rutaImagen;
        public OnBoardingHipotecasWelcomeViewModel(IOnboardingManager onBoardingManager, INotificationDeviceInfoService deviceService, IEventoManager eventoManager)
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
                this.RutaImagen = await ObtenerImagen("onboardinghipotecas");
                Title = GetLocalizedText(nameof(Title));
                // A null InputParameter hides the option to contract products, the same as
                // PermiteAltaCompleta being false.
                MostrarContratarProductos = InputParameter?.PermiteAltaCompleta ?? false;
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

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => { await ExecuteContinuarCommand(); }, () => CanExecuteContinuarCommand()));
        /// <summary>
        /// EsAltaParcial true makes the documentation screen show the partial-registration
        /// description and a single loading message, and the flag is forwarded to the declaration
        /// screen.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                //Lanzar el alta parcial bancaria
                var obd = new OnBoardingDocumentacionWelcomeViewModelArgs
                {
                    EsAltaParcial=true
                };
                await this._navigationService.Navigate<OnBoardingDocumentacionWelcomeViewModel, OnBoardingDocumentacionWelcomeViewModelArgs>(obd);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _contratarProductosCommand;
        public IMvxAsyncCommand ContratarProductosCommand => _contratarProductosCommand ?? (_contratarProductosCommand = new MvxAsyncCommand(async () => { await ExecuteContratarProductosCommand(); }, () => CanExecuteContratarProductosCommand()));
        /// <summary>
        /// Same target as ContinuarCommand but with EsAltaParcial false, which selects the full
        /// description and the three loading messages on the documentation screen.
        /// </summary>
        private async Task ExecuteContratarProductosCommand()
        {
            //Lanzar el alta completa
            var obd = new OnBoardingDocumentacionWelcomeViewModelArgs
            {
                EsAltaParcial = false
            };
            await this._navigationService.Navigate<OnBoardingDocumentacionWelcomeViewModel, OnBoardingDocumentacionWelcomeViewModelArgs>(obd);
        }
        private bool CanExecuteContratarProductosCommand()
        {
            return true;
        }

        /// <summary>
        /// Awaits the audit event call before cancelling, so the process is cancelled only after
        /// the event call completes; cancelling the dialog does nothing, and any failure goes to
        /// HandleTalvotixError.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                // Obtenemos el resultado del diálogo
                var result = await _navigationService.ShowConfirmationDialogAsync(
                    GetLocalizedSharedText("EstasSeguroDescripcion"),
                    GetLocalizedSharedText("EstasSeguro"),
                    GetLocalizedSharedText("Salir"),
                    GetLocalizedSharedText("Cancelar"));

                // Si result es true, el usuario eligió OK, navegamos
                if (result)
                {
                    var _onBoardingManager = IoCProvider.Resolve<IOnboardingManager>();
                    var onboardigState = await IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                    await IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.ONBOARDING_ABANDONO_PANTALLA, "", onboardigState.Contacto.NumeroDocumento, "").LogExceptions();
                    await _onBoardingManager.CancelarProceso();
                    this.RequestNavigateToHomePublica(false);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool _MostrarContratarProductos;
        /// <summary>
        /// Bound visibility of the contract-products option; Initialize sets it from
        /// PermiteAltaCompleta.
        /// </summary>
        public bool MostrarContratarProductos
        {
            get => _MostrarContratarProductos;
            set => SetProperty(ref _MostrarContratarProductos, value);
        }
    }
}
