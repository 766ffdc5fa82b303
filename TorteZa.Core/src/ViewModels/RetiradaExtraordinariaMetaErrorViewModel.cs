/*
 * Final screen reached when the withdrawal cannot go ahead. Its args carry nothing beyond
 * BaseViewModelArgs, and Initialize only sets the title. The cancel button, back navigation and
 * the explicit command all lead to one action: asking the navigation service to return to the root
 * view, so the user cannot step back into the flow.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class RetiradaExtraordinariaMetaErrorViewModelArgs : BaseViewModelArgs
    {

    }
    
    public class RetiradaExtraordinariaMetaErrorViewModel : BaseReturnableWizardViewModel<RetiradaExtraordinariaMetaErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public RetiradaExtraordinariaMetaErrorViewModel() : base()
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
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
   
    
        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand =>
            _volverAInicioCommand ??= new MvxAsyncCommand(
                async () => await ExecuteVolverAInicioCommand(),
                () => CanExecuteVolverAInicioCommand()
            );

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // The same root hint, with false, is used by the summary screen's return command.
                await _navigationService.ChangePresentation(new TorteZa.Core.Presenters.RootViewPresentationHint(false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        
        /// <summary>
        /// The command catches its own errors, so this always reports true, even if returning to
        /// the root failed.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back navigation is redirected to the root rather than the previous step, which would be
        /// the signature screen.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
        
    }
}
