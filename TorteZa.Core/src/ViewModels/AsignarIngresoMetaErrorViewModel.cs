/*
 * Shows the error screen of the income-to-goal flow, and any exit from it returns to the root
 * view. Cancel and back navigation both run VolverAInicioCommand, which resets navigation to the
 * root.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AsignarIngresoMetaErrorViewModelArgs : BaseViewModelArgs
    { }
    public class AsignarIngresoMetaErrorViewModel : BaseReturnableWizardViewModel<AsignarIngresoMetaErrorViewModelArgs>
    {
        #region Botones

        private IMvxAsyncCommand _volverAInicioCommand;

        #endregion Botones

        /// <summary>
        /// Set to true, so this screen is a checkpoint that cannot be returned to, unlike the other
        /// steps in the flow.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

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

        #region Botones
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                return _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteVolverAInicioCommand();
                },
                () =>
                {
                    return CanExecuteVolverAInicioCommand();
                }, false));
            }
        }
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Navigates to the root first, then returns true to report that cancel was handled.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync(null);
            return true;
        }

        /// <summary>
        /// Back navigation also goes to the root instead of the previous step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync(null);
        }

        #endregion
    }
}
