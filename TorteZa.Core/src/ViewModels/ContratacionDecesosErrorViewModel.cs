/*
 * Shows an error step of decesos contracting with two exits. IniciarCommand opens the simulation
 * welcome screen and passes on Flat, while VolverAInicioCommand changes presentation with a
 * RootViewPresentationHint. Initialize only sets the localized title. The back action runs the
 * same root presentation change instead of the base back handling.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDecesosErrorViewModelArgs
        : BaseViewModelArgs
    {
    }
    public class ContratacionDecesosErrorViewModel
        : BaseReturnableWizardViewModel<ContratacionDecesosErrorViewModelArgs>
    {
        #region Fields
        private IMvxAsyncCommand _IniciarCommand;
        private IMvxAsyncCommand _volverAInicioCommand;

        #endregion

        #region Overrides

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #endregion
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
                // Initialize passes true to the error handler, as the detail screen does, while
                // the commands use the one-argument form.
                await HandleTalvotixError (ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Commands
        public IMvxAsyncCommand IniciarCommand
        {
            get
            {
                // Commands are created once on first access and cached, and both can always
                // execute.
                _IniciarCommand = _IniciarCommand ?? new MvxAsyncCommand(async () => await ExecuteIniciarCommand(), () => CanExecuteIniciarCommand());
                return _IniciarCommand;
            }
        }
        /// <summary>
        /// Starts over at the simulation welcome screen. Only Flat is carried, so no contract data
        /// from the failed attempt is passed along.
        /// </summary>
        private async Task ExecuteIniciarCommand()
        {
            try
            {
                await _navigationService.Navigate<SimulacionDecesosWelcomeViewModel, SimulacionDecesosWelcomeViewModelArgs>(new() { Flat = InputParameter?.Flat });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteIniciarCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand());
                return _volverAInicioCommand;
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
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation calls the same handler as VolverAInicioCommand directly, skipping its
        /// can-execute check, which always returns true anyway.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteVolverAInicioCommand();
        }
        #endregion
    }
}
