/*
 * The error screen of the individual multi-signature flow, reached when starting or finishing a
 * signature fails. On start it only loads its localized title. It then offers two exits: one
 * command opens the list of operations pending signature, and the other resets to the root view.
 * Both commands are created once, on first access, and pass navigation failures to the shared
 * error handler.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualErrorViewModel : BaseReturnableWizardViewModel<MultiFirmaIndividualErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #region "ICommands"
        private IMvxAsyncCommand _VolverAOperacionesPendientesCommand;
        private IMvxAsyncCommand _cerrarCommand;
        #endregion


        #region CONSTRUCTOR E INICIALIZACION
        public MultiFirmaIndividualErrorViewModel() { }

        /// <summary>
        /// IsBusy is raised while the title loads and is cleared in finally, even when the handler
        /// reports an exception.
        /// </summary>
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
                await this.HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion


        #region Command Bindings
        public IMvxAsyncCommand VolverAOperacionesPendientesCommand
        {
            get
            {
                // Lazily built and cached. No can-execute predicate is passed here, unlike the
                // sign command in the signing screen.
                return _VolverAOperacionesPendientesCommand = _VolverAOperacionesPendientesCommand ?? new MvxAsyncCommand(
                    () => ExecuteVolverAOperacionesPendientesCommand());
            }
        }
        #endregion

        #region Command Execute   
        private async Task ExecuteVolverAOperacionesPendientesCommand()
        {
            try
            {
                // Navigates to the pending-operations screen, passing null as its argument object.
                await _navigationService.Navigate<MultiFirmaOperacionesPendientesFirmaViewModel>(null);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }

        }
        #endregion

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteCerrarCommand();
                    });
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Uses the same root reset as the return command on the pending-transfer
                // confirmation screen.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }

        }
    }
}
