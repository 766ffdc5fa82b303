/*
 * Drives the error screen of the health insurance contracting wizard. Initialize sets a localized
 * title, and the screen offers two cached commands that can always run. IniciarCommand restarts by
 * navigating to SimulacionSaludWelcomeViewModel with the incoming Flat. VolverAInicioCommand
 * instead sends a RootViewPresentationHint to the presenter, and back navigation is routed to that
 * same path. Every failure goes to HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers.Recibos;
using TorteZa.Core.JaltatixManagers.Seguros.Salud;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSaludErrorViewModel : BaseReturnableWizardViewModel<ContratacionSaludErrorViewModelArgs>
    {
        public ContratacionSaludErrorViewModel()
        {
        }

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            // The base initialization finishes before the title lookup. A failure in the lookup is
            // passed to HandleTalvotixError with an extra true argument, unlike the command
            // handlers.
            await base.Initialize();

            try
            {
                // The finally block resets IsBusy even when GetLocalizedText throws.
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

        /// <summary>
        /// The command is built on first read and cached in _IniciarCommand, so every binding gets
        /// the same instance.
        /// </summary>
        public IMvxAsyncCommand IniciarCommand => _IniciarCommand ?? (_IniciarCommand = new MvxAsyncCommand(
             execute: async () =>
             {
                 await ExecuteIniciarCommand();
             },
            canExecute: () =>
            {
                return CanExecuteIniciarCommand();
            }
        ));
        private async Task ExecuteIniciarCommand()
        {
            try
            {
                // Iniciamos el proceso de la Contratación

                await _navigationService.Navigate<SimulacionSaludWelcomeViewModel, SimulacionSaludWelcomeViewModelArgs>
                    (new SimulacionSaludWelcomeViewModelArgs
                    {
                        Flat = InputParameter?.Flat
                    });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }
        /// <summary>
        /// This always returns true, so the command is never disabled and nothing raises
        /// CanExecuteChanged for it.
        /// </summary>
        private bool CanExecuteIniciarCommand()
        {
            return true;
        }

        IMvxAsyncCommand _volverAInicioCommand;

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
             execute: async () =>
             {
                 await ExecuteVolverAInicioCommand();
             },
            canExecute: () =>
            {
                return CanExecuteVolverAInicioCommand();
            }
        ));
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // This changes the presentation through a hint handled by the presenter rather
                // than navigating to a specific view model.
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
        /// Back navigation runs the same root return as VolverAInicioCommand instead of the base
        /// behaviour.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAInicioCommand();
        }
    }
}
