/*
 * Runs the confirmation screen that closes the individual multi-signature wizard, and takes an
 * empty argument type. The screen marks itself as a non-returnable checkpoint and uses the aspa
 * for cancelling. Initialize only sets the localized title. After that the user has two exits: one
 * command opens the pending-signature operations list, and the other resets navigation to the
 * root. Any failure is passed to HandleTalvotixError.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualConfirmacionViewModelArgs
    {
    }
    public class MultiFirmaIndividualConfirmacionViewModel : BaseReturnableWizardViewModel<MultiFirmaIndividualConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public MultiFirmaIndividualConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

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

        private MvxAsyncCommand _VolverAOperacionesPendientesCommandCommand;
        /// <summary>
        /// The command is built on first access and kept in the field, so every binding gets the
        /// same instance.
        /// </summary>
        public IMvxAsyncCommand VolverAOperacionesPendientesCommand =>
                          _VolverAOperacionesPendientesCommandCommand ?? (_VolverAOperacionesPendientesCommandCommand = new MvxAsyncCommand(ExecuteVolverAOperacionesPendientesCommand));

        private async Task ExecuteVolverAOperacionesPendientesCommand()
        {
            try
            {
                await _navigationService.Navigate<MultiFirmaOperacionesPendientesFirmaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private MvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand =>
                          _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () =>
                          {
                              await ExecuteCerrarCommand();
                          }));

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // This does not open a named view model. It hands a root hint to the presenter,
                // which resets the navigation stack to the root view.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
    }
}
