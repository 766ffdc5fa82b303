/*
 * Runs the error screen of the cancellation flow, which the signature screen opens when starting
 * or finishing the cancellation fails. It only sets its title, and VolverAInicioCommand returns to
 * the root view. The cancel and back actions both run that command, so the user cannot go back
 * into the flow from here.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class GestionAnulacionImpuestosErrorViewModel:BaseReturnableWizardViewModel<GestionAnulacionImpuestosErrorViewModelArgs>
    {
        public GestionAnulacionImpuestosErrorViewModel()
        {
            
        }

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #region Init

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
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region VolverInicio

        private IMvxAsyncCommand _volverAInicioCommand;
        /// <summary>
        /// Built on first read and cached, and the CanExecute check always allows it.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => { await ExecuteVolverAInicioCommand(); }, () => CanExecuteVolverAInicioCommand()));

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // The root presentation hint resets navigation to the root view instead of going
                // back one screen.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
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
        /// Cancelling goes home and then returns true to the caller.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back navigation is routed home as well, so the failed signature screen is not shown
        /// again.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
        #endregion
    }
}
