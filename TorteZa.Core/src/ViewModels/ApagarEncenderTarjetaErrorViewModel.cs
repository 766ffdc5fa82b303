/*
 * Error screen of the ApagarEncenderTarjeta wizard; it reads no input and only offers ways out.
 * CerrarCommand goes to the root view, and VolverCommand presents CloseWizardPresentationHint with
 * false. Back and cancel present that hint with its default constructor.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Adds nothing to BaseViewModelArgs, because the screen needs no data.
    /// </summary>
    public class ApagarEncenderTarjetaErrorViewModelArgs : BaseViewModelArgs
    {

    }
    public class ApagarEncenderTarjetaErrorViewModel : BaseReturnableWizardViewModel<ApagarEncenderTarjetaErrorViewModelArgs>
    {
        #region ViewModel Parameters & Properties

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #endregion

        public ApagarEncenderTarjetaErrorViewModel()
        {
        }

        /// <summary>
        /// Only sets the title, with the same busy flag and error handling as the confirmation
        /// screen.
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
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region ViewModel Exposed Properties & Commands

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(async () => await ExecuteCerrarCommand());
                return _cerrarCommand;
            }
        }
        private IMvxAsyncCommand _cerrarCommand;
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

        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                _volverCommand = _volverCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverCommand(), CanExecuteVolverCommand);
                return _volverCommand;
            }
        }
        private IMvxAsyncCommand _volverCommand;
        /// <summary>
        /// Differs from the back and cancel overrides only in passing false to
        /// CloseWizardPresentationHint.
        /// </summary>
        private async Task ExecuteVolverCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverCommand()
        {
            return true;
        }
        /// <summary>
        /// Cancel and back are both routed to the same wizard-closing hint instead of the base
        /// behaviour.
        /// </summary>
        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }

        public override Task OnBackNavigation()
        {
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }
        #endregion
    }
}
