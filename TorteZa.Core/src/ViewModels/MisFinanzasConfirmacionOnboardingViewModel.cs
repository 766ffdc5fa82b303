/*
 * Final onboarding wizard step: it hides the top toolbar and closes the wizard on both confirm and
 * back; confirm also opens MisFinanzasViewModel with default arguments.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class MisFinanzasConfirmacionOnboardingViewModel : BaseWizardViewModel
    {

        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                MostrarToolbarSuperior = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        IMvxCommand _confirmarCommand;
        public IMvxCommand ConfirmarCommand
        {
            get
            {
                // MvxCommand runs the async lambda without awaiting it; exceptions inside are
                // caught by the method's own try.
                return _confirmarCommand ?? (_confirmarCommand = new MvxCommand(
                    async () => await ExecuteConfirmarCommand(), () => CanExecuteConfirmarCommand()));
            }
        }
        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                //Cerrar el wizard
                _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));

                //Navegar a mis finanzas
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Always true, so the command is always enabled.
        /// </summary>
        private bool CanExecuteConfirmarCommand()
        {
            return true;
        }

        public override Task OnBackNavigation()
        {
            // Back does not step to an earlier page; it closes the whole wizard with the same hint
            // confirm uses, then returns a completed task.
            _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            return Task.FromResult(true);
        }
    }
}
