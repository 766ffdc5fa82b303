/*
 * Confirmation step of the pension-order cancellation wizard, typed by
 * AnularOrdenPensionesConfirmacionViewModelArgs, which carries the selected order and plan
 * account. Initialize only loads the localized title. From this screen the user can open the
 * summary screen, which receives the same order and account. The user can also close, which, like
 * back navigation, asks the navigation service to change presentation with a
 * RootViewPresentationHint built with false.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the confirmation step; both properties may be null, and the view model reads them
    /// only through null-conditional access.
    /// </summary>
    public class AnularOrdenPensionesConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public OrdenPensionesListItem OrdenSeleccionada { get; set; }
        public CuentasPlanPensionesItemViewModel CuentaSeleccionada { get; set; }
    }

    public class AnularOrdenPensionesConfirmacionViewModel : BaseReturnableWizardViewModel<AnularOrdenPensionesConfirmacionViewModelArgs>
    {
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _cerrarCommand;

        /// <summary>
        /// Both overrides are fixed to true, the same values used by the detail and error screens
        /// of this cancellation flow.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public AnularOrdenPensionesConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
			await base.Initialize();

			try
			{
				// IsBusy is set inside the try, so the finally resets it even when
				// GetLocalizedText throws.
				IsBusy = true;
				Title = GetLocalizedText(nameof(Title));
			}
			catch (Exception ex)
			{
                await HandleTalvotixError(ex); 
			}
			finally
			{
				IsBusy = false;
			}
		}


        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                return _verResumenCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteVerResumenCommand();
                }, () => CanExecuteVerResumenCommand());
            }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Only OrdenSeleccionada and CuentaSeleccionada are forwarded; a null
                // InputParameter yields summary arguments with both properties null.
                AnularOrdenPensionesResumenViewModelArgs args = new AnularOrdenPensionesResumenViewModelArgs()
                {
                    OrdenSeleccionada = InputParameter?.OrdenSeleccionada,
                    CuentaSeleccionada = InputParameter?.CuentaSeleccionada,
                };
                await _navigationService.Navigate<AnularOrdenPensionesResumenViewModel, AnularOrdenPensionesResumenViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                // Navigation failures are passed with navigateBack: false, whereas Initialize uses
                // the default arguments.
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteCerrarCommand();
                }, () => CanExecuteCerrarCommand());
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation makes the same presentation change as CerrarCommand but calls the
        /// service directly, so an exception here does not go through HandleTalvotixError.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
    }
}
