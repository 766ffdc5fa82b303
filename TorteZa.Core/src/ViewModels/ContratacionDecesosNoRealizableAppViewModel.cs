/*
 * Shows a screen that offers a single exit: VolverAInicioCommand, which asks the navigation
 * service to present the root view through a RootViewPresentationHint. OnBackNavigation runs that
 * same method, so the back gesture and the button behave identically. Initialize does nothing
 * beyond the base initialization and setting and clearing IsBusy.
 */
using TorteZa.Core.Presenters;

using MvvmCross.Commands;
using MvvmCross.ViewModels;

using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDecesosNoRealizableAppViewModelArgs : BaseViewModelArgs
    {
        public ContratacionDecesosNoRealizableAppViewModelArgs() : base() { }
    }

    public class ContratacionDecesosNoRealizableAppViewModel : BaseReturnableWizardViewModel<ContratacionDecesosNoRealizableAppViewModelArgs>
    {
        private IMvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar { get => true; }

        public ContratacionDecesosNoRealizableAppViewModel() : base()
        {
        }

        #region LifeCycle methods

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;              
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
        #region Commands
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(async () => { await ExecuteVolverAInicioCommand(); }, CanExecuteVolverAInicioCommand);
                return _volverAInicioCommand;
            }
        }
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Failures of the presentation change go to HandleTalvotixError without the extra
                // flag, so the command never throws to its caller.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            // The command is always enabled.
            return true;
        }
        #endregion

        #region Back Event
        public override Task OnBackNavigation()
        {
            
            // Back navigation returns the command's task directly, so any error handling is shared
            // with the button.
            return ExecuteVolverAInicioCommand();
        }

        #endregion

    }
}
