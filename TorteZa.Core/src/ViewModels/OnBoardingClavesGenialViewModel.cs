/*
 * Shows a confirmation screen in the key-creation flow that sets its title and forwards the access
 * key it received to the screen for choosing the signing key. Both the exit command and back
 * navigation go through the same abandon confirmation.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Holds the access key chosen earlier; ContinuarCommand passes it on unchanged.
    /// </summary>
    public class OnBoardingClavesGenialViewModelArgs
    {
        public string ClaveAcceso { get; set; }
    }

    public class OnBoardingClavesGenialViewModel : BaseViewModel<OnBoardingClavesGenialViewModelArgs>
    {
        public OnBoardingClavesGenialViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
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


        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => { await ExecuteContinuarCommand(); }));
        /// <summary>
        /// Builds the next screen's arguments from InputParameter, so a null InputParameter throws
        /// here and is handled by HandleTalvotixError.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                var o = new OnBoardingClavesNuevaClaveFirmaViewModelArgs
                {
                    ClaveAcceso = InputParameter.ClaveAcceso
                };
                await this._navigationService.Navigate<OnBoardingClavesNuevaClaveFirmaViewModel, OnBoardingClavesNuevaClaveFirmaViewModelArgs>(o);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private IMvxAsyncCommand showMensajeEstasSeguroCommand;
        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand => showMensajeEstasSeguroCommand ?? (showMensajeEstasSeguroCommand = new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand));
        /// <summary>
        /// After the user confirms, reads the state for the document number, logs the abandon event
        /// without awaiting it, cancels onboarding and returns to the public home; cancelling the
        /// dialog does nothing.
        /// </summary>
        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            var result2 = await _navigationService.ShowConfirmationCustomDialogAsync(
                    GetLocalizedSharedText("EstasSeguroDescripcion"),
                    GetLocalizedSharedText("EstasSeguro"),
                    GetLocalizedSharedText("Salir"),
                    GetLocalizedSharedText("Cancelar"));

            if (result2)
            {
                try
                {
                var _onBoardingManager = IoCProvider.Resolve<IOnboardingManager>();
                var onboardigState = await IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.ONBOARDING_ABANDONO_PANTALLA, "", onboardigState.Contacto.NumeroDocumento, "").LogExceptions();
                await _onBoardingManager.CancelarProceso();
                this.RequestNavigateToHomePublica(false);
                }
                catch (Exception e)
                {
                    await HandleTalvotixError(e);
                }
            }
        }

        /// <summary>
        /// Back navigation does not close the screen directly but asks whether to abandon
        /// onboarding, reusing the exit command's logic.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteShowMensajeEstasSeguroCommand();
        }
    }
}
