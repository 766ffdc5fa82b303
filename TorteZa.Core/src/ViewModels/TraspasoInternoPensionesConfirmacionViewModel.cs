/*
 * Shows the closing confirmation of a plan-to-plan pension transfer and routes the user onward.
 * Initialize only sets the localized title. VerResumenCommand forwards the transfer item from the
 * arguments to the summary screen. CerrarCommand and back navigation both reset the stack to the
 * root view. Command failures go to HandleTalvotixError with false, while an initialization
 * failure passes true.
 */
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    public class TraspasoInternoPensionesConfirmacionViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Set by the signing step after a confirmed signature and forwarded untouched to the
        /// summary.
        /// </summary>
        public TraspasoInternoPensionesItemViewModel DatosTraspasoInterno { get; set; }
    }

    /// <summary>
    /// Confirmation shown after a successful signature. It offers the summary or a return to root.
    /// </summary>
    public class TraspasoInternoPensionesConfirmacionViewModel : BaseReturnableWizardViewModel<TraspasoInternoPensionesConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Backing fields for the lazily built commands, null until the getters first run.
        /// </summary>
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _cerrarCommand;

        /// <summary>
        /// The transfer is already final, so the wizard never returns to the signing screen.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public TraspasoInternoPensionesConfirmacionViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Set inside the try so the finally clears it even when the title lookup throws.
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

        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                // Built once and cached, so every binding receives the same command instance.
                // Can-execute always returns true.
                _verResumenCommand = _verResumenCommand ?? new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(), () => CanExecuteVerResumenCommand());
                return _verResumenCommand;
            }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                TraspasoInternoPensionesResumenViewModelArgs args = new TraspasoInternoPensionesResumenViewModelArgs();
                // With a null InputParameter the summary gets a null item, and its own Initialize
                // then throws into its catch.
                args.DatosTraspasoInterno = this.InputParameter?.DatosTraspasoInterno;
                // The summary gets only the transfer data; Flat is not passed on.
                await _navigationService.Navigate<TraspasoInternoPensionesResumenViewModel, TraspasoInternoPensionesResumenViewModelArgs>(args);            
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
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
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand());
                return _cerrarCommand;
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Resets to the root view rather than closing only the wizard, the same target
                // that back navigation uses.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));            
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }

        /// <inheritdoc/>
        public override async Task OnBackNavigation()
        {
            // Back goes to the root instead of popping, which would reopen the signed step.
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
    }
}
