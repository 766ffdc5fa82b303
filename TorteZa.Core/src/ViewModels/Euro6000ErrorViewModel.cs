/*
 * Error screen of the Euro6000 flow. The Volver command, a cancel request and back navigation all
 * lead to HomeResumenViewModel. Volver and back navigation share ExecuteVolverCommand, which
 * routes exceptions to HandleTalvotixError.
 */
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries nothing beyond BaseViewModelArgs. Euro6000FirmaViewModel navigates here without
    /// passing arguments.
    /// </summary>
    public class Euro6000ErrorViewModelArgs : BaseViewModelArgs
    {
        
    }
    public class Euro6000ErrorViewModel : BaseReturnableWizardViewModel<Euro6000ErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public Euro6000ErrorViewModel()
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
                await HandleTalvotixError(e, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _VolverCommand;
        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                // Created on first access and reused. Its can-execute check always returns true.
                return _VolverCommand ??
                       (_VolverCommand = new MvxAsyncCommand(async () => await ExecuteVolverCommand(),
                           () => CanExecuteVolverCommand()));
            }
        }

        private async Task ExecuteVolverCommand()
        {
            try
            {
                await _navigationService.Navigate<HomeResumenViewModel>();

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return true;
        }
        public override Task<bool> OnCancelRequested()
        {
            // Returns the navigation call's task directly, so its bool result becomes the cancel
            // result and no exception is caught here.
            return _navigationService.Navigate<HomeResumenViewModel>();
        }

        public override Task OnBackNavigation()
        {
            // Back navigation reuses the Volver logic, so going back also ends on
            // HomeResumenViewModel.
            return ExecuteVolverCommand();
        }
    }
}
