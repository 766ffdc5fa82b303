/*
 * Error screen for the dental contracting flow, offering two exits: starting over at
 * SimulacionDentalWelcomeViewModel with the incoming Flat, or returning to the root view. Back
 * navigation runs the same return-to-root path, and Initialize only sets the localized title.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Declares no members of its own, so only what BaseViewModelArgs provides, such as the Flat
    /// read in ExecuteIniciarCommand, reaches this screen.
    /// </summary>
    public class ContratacionDentalErrorViewModelArgs : BaseViewModelArgs
    {
        public ContratacionDentalErrorViewModelArgs()
        {
        }
    }

    public class ContratacionDentalErrorViewModel : BaseReturnableWizardViewModel<ContratacionDentalErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public ContratacionDentalErrorViewModel()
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

        IMvxAsyncCommand _IniciarCommand;
        public IMvxAsyncCommand IniciarCommand => _IniciarCommand ?? (_IniciarCommand = new MvxAsyncCommand(async () => await ExecuteIniciarCommand(), () => CanExecuteIniciarCommand()));
        /// <summary>
        /// Ejecuta la acción de iniciar
        /// </summary>
        async Task ExecuteIniciarCommand()
        {
            try
            {
                // Only Flat is carried over to the new simulation, and no dental contract data is
                // passed.
                await _navigationService.Navigate<SimulacionDentalWelcomeViewModel, SimulacionDentalWelcomeViewModelArgs>(
                    new SimulacionDentalWelcomeViewModelArgs
                    {
                        Flat = InputParameter?.Flat,
                    });

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        bool CanExecuteIniciarCommand()
        {
            return true;
        }

        IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand()));
        /// <summary>
        /// Ejecuta la acción volver a inicio
        /// </summary>
        async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // A RootViewPresentationHint with animation turned off is handed to the navigation
                // service to bring the user back to the root view.
                await this._navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation calls the same method as VolverAInicioCommand, so it also goes to the
        /// root view, and its errors are handled in the same way.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAInicioCommand();
        }
    }
}
