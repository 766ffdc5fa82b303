/*
 * Backs a screen of the multiple-signature flow with the same two exits as the confirmation
 * screen: back to the pending-signature operations list, or a presentation change to the root
 * view. It takes no arguments and only sets its localized title on initialization. Every command
 * routes its exceptions to HandleTalvotixError instead of letting them escape.
 */
using TorteZa.Core;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Threading.Tasks;
using Microsoft.Maui.Networking;
using Refit;
using System;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaMultipleErrorViewModelArgs
    {
    }
    public class MultiFirmaMultipleErrorViewModel : BaseReturnableWizardViewModel<MultiFirmaMultipleErrorViewModelArgs>
    {
        /// <summary>
        /// Same flag values as the confirmation screen; the base class handles how they affect
        /// returning and cancelling.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #region Comandos
        private IMvxAsyncCommand _VolverAOperacionesPendientesCommand;
        /// <summary>
        /// Passes the method group directly; the instance is built on first access and then reused.
        /// </summary>
        public IMvxAsyncCommand VolverAOperacionesPendientesCommand => _VolverAOperacionesPendientesCommand ?? (_VolverAOperacionesPendientesCommand = new MvxAsyncCommand(
                       ExecuteVolverAOperacionesPendientesCommand
                       ));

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

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand =>
            _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(
               async () =>
               {
                   await ExecuteCerrarCommand();
               }
               ));

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Resets to the root view with false as the hint's argument instead of closing
                // this screen.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion

        #region Metodos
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
                // Only this path passes true to the error handler; failures in the two commands
                // pass no flag.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion
    }
}
