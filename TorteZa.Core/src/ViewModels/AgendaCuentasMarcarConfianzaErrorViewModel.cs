/*
 * Shows a title-only error step with two exits. Aceptar and the back gesture reset navigation with
 * a RootViewPresentationHint, while VolverAgendaCuentas opens the payee book screen. Every command
 * can always execute, and any exception goes to HandleTalvotixError.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Error screen of marking a payee as trusted; it offers a return to the root or to the payee
    /// book.
    /// </summary>
    public class AgendaCuentasMarcarConfianzaErrorViewModel : BaseReturnableWizardViewModel<AgendaCuentasMarcarConfianzaErrorViewModelArgs>
    {
        private IMvxAsyncCommand _AceptarCommand;
        private IMvxAsyncCommand _VolverAgendaCuentasCommand;

        /// <summary>
        /// True, so going back does not return into the failed signing step.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public AgendaCuentasMarcarConfianzaErrorViewModel()
        {

        }

        public override async Task Initialize()
        {
            // Runs outside the try, so an exception from the base initialization is not caught
            // here.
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
                // Clears the busy flag even when getting the title fails.
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand AceptarCommand
        {
            // Built on first access and cached, so bindings always receive the same command
            // instance.
            get => _AceptarCommand ??= new MvxAsyncCommand(async () => await ExecuteAceptarCommand(), () => CanExecuteAceptarCommand());
        }

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // The root hint resets navigation to the root view, dropping the wizard screens
                // above it.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            // Always true, so the button is never disabled.
            return true;
        }

        public IMvxAsyncCommand VolverAgendaCuentasCommand
        {
            get => _VolverAgendaCuentasCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAgendaCuentasCommand(), () => CanExecuteVolverAgendaCuentasCommand());
        }

        private async Task ExecuteVolverAgendaCuentasCommand()
        {
            try
            {
                // Opens the payee book with no arguments, through Navigate rather than the root
                // hint that Aceptar uses.
                await _navigationService.Navigate<AgendaCuentasViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAgendaCuentasCommand()
        {
            return true;
        }

        /// <summary>
        /// The back gesture does what Aceptar does: returns to the root view.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await AceptarCommand.ExecuteAsync();
        }
    }
}
