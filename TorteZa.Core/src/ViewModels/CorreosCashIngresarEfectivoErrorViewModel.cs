/*
 * Failure screen of the cash deposit wizard. Its commands lead back to the Correos Cash welcome
 * screen or to the root screen, and cancelling takes the root route.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Failure screen of the cash deposit: back to the Correos Cash start or to the root screen.
    /// </summary>
    public class CorreosCashIngresarEfectivoErrorViewModel : BaseReturnableWizardViewModel<CorreosCashIngresarEfectivoErrorViewModelArgs>
    {
        private IMvxAsyncCommand _volverACorreosCashCommand;
        private IMvxAsyncCommand _volverAInicioCommand;

        /// <summary>
        /// The screen is a non-returnable checkpoint, so the wizard cannot go back past the
        /// failure.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Only the title is loaded; the screen shows no data from its arguments.
                Title = GetLocalizedText("Title");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand VolverACorreosCashCommand => _volverACorreosCashCommand ??= new MvxAsyncCommand(ExecuteVolverACorreosCashCommand);

        private async Task ExecuteVolverACorreosCashCommand()
        {
            try
            {
                await _navigationService.Navigate<CorreosCashWelcomeViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ??= new MvxAsyncCommand(ExecuteVolverAInicioCommand);

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Unlike the other deposit screens, this passes false to RootViewPresentationHint.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public override async Task<bool> OnCancelRequested()
        {
            // Cancelling reuses the go-to-root command. It reports true even when that navigation
            // fails, because the command handles its own errors.
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }
    }
}
