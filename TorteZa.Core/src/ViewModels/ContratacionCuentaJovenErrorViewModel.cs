/*
 * Shows the error screen of the youth account contracting flow, which only sets its title on
 * initialization and offers three exits. Closing and going to the start both change the
 * presentation to the root view, while retrying closes the wizard. Each command is created on
 * first access and is always enabled, and any navigation exception goes to the shared error
 * handler.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Adds no data beyond what the base argument type defines.
    /// </summary>
    public class ContratacionCuentaJovenErrorViewModelArgs : BaseViewModelArgs
    {
    }

    public class ContratacionCuentaJovenErrorViewModel : BaseReturnableWizardViewModel<ContratacionCuentaJovenErrorViewModelArgs>
    {
        private IMvxAsyncCommand _cerrarCommand;
        private IMvxAsyncCommand _volverAIntentarCommand;
        private IMvxAsyncCommand _irAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public ContratacionCuentaJovenErrorViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Only the localized title is looked up here, and no server call is made.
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


        /// <summary>
        /// Built without a CanExecute predicate, unlike the other two commands, so it stays
        /// enabled.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand()));

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand VolverAIntentarCommand
        {
            get
            {
                _volverAIntentarCommand = _volverAIntentarCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverAIntentarCommand(),
                    () => CanExecuteVolverAIntentarCommand());
                return _volverAIntentarCommand;
            }
        }

        private async Task ExecuteVolverAIntentarCommand()
        {
            try
            {
                // Closes the wizard instead of returning to the root view, and this is the only
                // way it differs from the close and start commands.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAIntentarCommand()
        {
            return true;
        }

        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(),
                    () => CanExecuteIrAInicioCommand());
                return _irAInicioCommand; }
        }

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }
    }
}
