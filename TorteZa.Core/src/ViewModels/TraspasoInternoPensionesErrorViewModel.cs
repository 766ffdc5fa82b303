/*
 * Error screen of the pension transfer, which the signature screen opens when starting or
 * finishing the transfer does not succeed. It only sets its title. Every way out leads to the
 * app's root view: VolverAInicioCommand, a cancel request and back navigation all run the same
 * command.
 */
using TorteZa.Core.ViewModels;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class TraspasoInternoPensionesErrorViewModelArgs : BaseViewModelArgs
    {
    }

    public class TraspasoInternoPensionesErrorViewModel : BaseReturnableWizardViewModel<TraspasoInternoPensionesErrorViewModelArgs>
    {
        private IMvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public TraspasoInternoPensionesErrorViewModel() : base()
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

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                // The command is built once and cached, so OnCancelRequested and OnBackNavigation
                // execute the same instance the view binds to.
                _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand());
                return _volverAInicioCommand;
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // RootViewPresentationHint with false returns to the root view. Navigation errors
                // are handled here and are not passed to callers.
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
        /// <inheritdoc/>
        public override async Task<bool> OnCancelRequested()
        {
            // The command catches its own errors, so this returns true even when returning to the
            // root fails.
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <inheritdoc/>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
