/*
 * Drives the onboarding step where the user confirms their data. Initialize only sets the
 * localized title. The continue command moves on to the recognition welcome screen. Both the exit
 * command and the back action lead to a confirmation dialog. Confirming exit reads the onboarding
 * state, logs an audit event with the contact's document number, cancels the process and returns
 * to the public home; declining leaves the user on this screen.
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
    /// <summary>
    /// Carries no data of its own beyond what BaseViewModelArgs provides.
    /// </summary>
    public class OnBoardingTusDatosConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public OnBoardingTusDatosConfirmacionViewModelArgs()
        {
        }
    }


    public class OnBoardingTusDatosConfirmacionViewModel : BaseViewModel<OnBoardingTusDatosConfirmacionViewModelArgs>
    {
        public OnBoardingTusDatosConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            // If setting the title fails, the error handler is called with navigateBack true, so
            // the user is not left on a screen whose setup failed.
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(
            async () => await ExecuteContinuarCommand());

        async Task ExecuteContinuarCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingReconocimientoWelcomeViewModel>();
            }
            catch (Exception exception)
            {
                // Navigation failures are reported with navigateBack false, so the user stays on
                // this screen and can try again.
                await HandleTalvotixError(exception, false);
            }
        }

        IMvxAsyncCommand showMensajeEstasSeguroCommand;
        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand => showMensajeEstasSeguroCommand ??= new MvxAsyncCommand(
            ExecuteShowMensajeEstasSeguroCommand);

        async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            // The dialog call sits outside the try block, so an exception here does not reach
            // HandleTalvotixError; only a true result goes on to leave onboarding.
            var result = await _navigationService.ShowConfirmationCustomDialogAsync(
                GetLocalizedSharedText("EstasSeguroDescripcion"),
                GetLocalizedSharedText("EstasSeguro"),
                GetLocalizedSharedText("Salir"),
                GetLocalizedSharedText("Cancelar"),
                false);

            if(result)
            {
                try
                {
                var _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                var estado = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                // The audit call is not awaited; its task is handed to LogExceptions, so
                // cancellation goes ahead without waiting for it. A null state or contact would
                // throw here and land in the catch below.
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.Onb_ComprobarDatosDescartaOnboarding, "", estado.Contacto.NumeroDocumento, "").LogExceptions();
                // Cancellation runs before navigating home; if it throws, the catch below shows
                // the error and navigation does not happen.
                await _onBoardingManager.CancelarProceso();
                RequestNavigateToHomePublica(completeLogout: false);
                }
                catch (Exception exception)
                {
                    await HandleTalvotixError(exception, false);
                }
            }
        }

        #region Back Navigation
        public override async Task OnBackNavigation()
        {
            // The back action is routed through the same confirmation as the exit command, so
            // leaving this step by going back always asks first.
            await ShowMensajeEstasSeguroCommand.ExecuteAsync();
        }
        #endregion
    }

}
