/*
 * Runs the closing notice screen of onboarding. Initialize loads an image and a localized phone
 * number. LlamarCommand opens the phone dialer with that number and is enabled only when the
 * number is non-empty. FinalizarCommand pops the navigation stack to its root and then opens
 * HomePublicV2ViewModel. The back gesture takes the exit path, which registers an onboarding event
 * with the customer's document number and requests the public home without asking for
 * confirmation.
 */
using Microsoft.Maui.ApplicationModel.Communication;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Presenters.Hints;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingAvisoViewModel : BaseViewModel
    {


        #region Constructor


        public OnBoardingAvisoViewModel() 
        {
        }

        /// <summary>
        /// The base initialization runs first. IsBusy covers both loads, and the finally block
        /// clears it even when a load throws. Errors go to HandleTalvotixError with true, while the
        /// command handlers below pass false.
        /// </summary>
        public override async Task Initialize() 
        {
            await base.Initialize();
           
            try 
            {
                IsBusy = true;
                // The image arrives as raw bytes fetched by key, and RutaImagen binds them
                // directly.
                RutaImagen = await ObtenerImagen("onboardingconfirmacion");

                // The phone number comes from the localized texts, not from the onboarding state.
                // Assigning it goes through the Telefono setter, which also refreshes
                // LlamarCommand.
                Telefono = GetLocalizedText("Telefono");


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

        #endregion

        #region Variables binding

        private byte[] _rutaImagen;
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        #endregion

        #region Comandos


        #region Llamar teléfono

        private IMvxCommand _llamarCommand;
        /// <summary>
        /// The command is created on first access. If the view has not read it yet when Telefono is
        /// set, the null-conditional raise in the Telefono setter does nothing, and the new command
        /// evaluates CanExecute fresh.
        /// </summary>
        public IMvxCommand LlamarCommand => _llamarCommand ??= new MvxCommand(
            () => ExecuteLlamarCommand(),
            () => CanExecuteLLamarCommand());

        private void ExecuteLlamarCommand()
        {
            try
            {
                // Any exception while opening the dialer is caught and ignored, so the command
                // leaves the screen as it was.
                PhoneDialer.Open(Telefono);

            }
            catch (Exception)
            {
            }
        }

        private bool CanExecuteLLamarCommand()
        {
            // Telefono is assigned during Initialize; its setter raises CanExecuteChanged so the
            // view re-checks this.
            return !string.IsNullOrEmpty(Telefono);

        }

        #endregion

        #region Finalizar 
        IMvxAsyncCommand _finalizarCommand;

        public IMvxAsyncCommand FinalizarCommand => _finalizarCommand ??= new MvxAsyncCommand(
            () => ExecuteFinalizarCommand(),
            () => CanExecuteFinalizarCommand());

        /// <summary>
        /// On iOS this view model is closed first. Then the stack is popped to the root with
        /// animation requested, the code waits 200 ms, and it navigates to the public home. If any
        /// step throws, the steps after it do not run.
        /// </summary>
        private async Task ExecuteFinalizarCommand()
        {
            try
            {
                if (App.IsiOS())
                {
                    await _navigationService.Close(this);
                }
                
                await _navigationService.ChangePresentation(new MvxPopToRootPresentationHint(true));
                await Task.Delay(200);
                await _navigationService.Navigate<HomePublicV2ViewModel>(default, default);


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }

        private bool CanExecuteFinalizarCommand()
        {
            return true;
        }

        #endregion

        #endregion

        #region Variables binding

        private string telefono;
        public string Telefono
        {
            get => telefono;
            set { SetProperty(ref telefono, value); _llamarCommand?.RaiseCanExecuteChanged(); }
        }
        #endregion

        #region Comando Mensaje

        IMvxAsyncCommand showMensajeEstasSeguroCommand;
        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand => showMensajeEstasSeguroCommand ??= new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand);

        /// <summary>
        /// Unlike the other onboarding screens, this exit shows no confirmation and does not cancel
        /// the process. It reads the state, registers the exit event with the document number, and
        /// requests the public home. A null state or contact throws before navigation, so the
        /// handler shows the error instead.
        /// </summary>
        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            try
            {
            var onboarding = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
            Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.TALVOTIX_WEBAPP_B2B_APERTURA_VOLUNTARIA_CLIENTE_DEFINE_SU_CAMBIO_DE_CLAVE_SALIR, "", onboarding.Contacto.NumeroDocumento, "").LogExceptions();
            RequestNavigateToHomePublica(false);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }

        #endregion

        /// <summary>
        /// The back gesture runs the same exit path as ShowMensajeEstasSeguroCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteShowMensajeEstasSeguroCommand();
        }
    }
}
