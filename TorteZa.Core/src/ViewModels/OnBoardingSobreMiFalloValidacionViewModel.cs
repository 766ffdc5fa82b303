/*
 * Failure screen whose single Continuar command, always enabled but not runnable twice at once,
 * navigates to the recognition welcome screen. The title and the message it shows come from the
 * base failure view model, and errors during navigation go to HandleTalvotixError.
 */
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingSobreMiFalloValidacionViewModel : OnBoardingSobreMiFalloBaseViewModel
    {
        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand(), false);
                return _continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingReconocimientoWelcomeViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }        

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
    }
}
