/*
 * Takes no input data, and Initialize only sets the localized title. AceptarCommand asks the
 * presenter for a presentation change with a RootViewPresentationHint, and
 * VolverAgendaCuentasCommand navigates to AgendaCuentasViewModel. Both commands report failures
 * through HandleTalvotixError. The back action runs AceptarCommand, so it behaves like the accept
 * button rather than the return-to-list one.
 */
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Empty. It exists only to satisfy the generic parameter of the base wizard view model.
    /// </summary>
    public class AgendaCuentasEliminarErrorViewModelArgs : BaseViewModelArgs
    {
        
    }
    public class AgendaCuentasEliminarErrorViewModel : BaseReturnableWizardViewModel<AgendaCuentasEliminarErrorViewModelArgs>
    {

        private IMvxAsyncCommand _AceptarCommand;
        private IMvxAsyncCommand _VolverAgendaCuentasCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public AgendaCuentasEliminarErrorViewModel()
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
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }

        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                return _AceptarCommand ?? (_AceptarCommand =
                    new MvxAsyncCommand(async () => await ExecuteAceptarCommand(), () => CanExecuteAceptarCommand()));
            }
        }

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // The presenter interprets the hint, and errors are handled without rethrow.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VolverAgendaCuentasCommand
        {
            get
            {
                return _VolverAgendaCuentasCommand ?? (_VolverAgendaCuentasCommand =
                    new MvxAsyncCommand(async () => await ExecuteVolverAgendaCuentasCommand(), () => CanExecuteVolverAgendaCuentasCommand()));
            }
        }

        private async Task ExecuteVolverAgendaCuentasCommand()
        {
            try
            {
                // This is a new navigation to the list view model, not a close of this screen.
                await _navigationService.Navigate<AgendaCuentasViewModel>();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverAgendaCuentasCommand()
        {
            return true;
        }
        /// <summary>
        /// Back runs AceptarCommand, not VolverAgendaCuentasCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await AceptarCommand.ExecuteAsync();
        }

    }
}
