/*
 * Shows the failure screen of the Bizum send flow: it displays the message passed in, or a
 * localized default, and records an analytics error state built from that message. Every exit (the
 * home command, cancel and back) resets navigation to the root view, so the user can't return into
 * the failed flow.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the optional error text that the screen should display.
    /// </summary>
    public class BizumEnviarErrorViewModelArgs : BaseViewModelArgs
    {
        public string MensajeError { get; set; }
    }

    public class BizumEnviarErrorViewModel : BaseReturnableWizardViewModel<BizumEnviarErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public BizumEnviarErrorViewModel()
        {
        }
    
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Only null falls back to the localized description; an empty message passed in is
                // kept as it is.
                MensajeError = InputParameter?.MensajeError ?? GetLocalizedText("Descripcion");

                // Called after MensajeError is set because the analytics page content type is
                // built from it.
                BizumEnviarErrorFlat();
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

        #region ObservableProperties

        private string _MensajeError;
        public string MensajeError
        {
            get => _MensajeError;
            set => SetProperty(ref _MensajeError, value);
        }

        #endregion

        #region Commands

        private IMvxAsyncCommand _irAInicioCommand;
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand());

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

        #endregion
        /// <summary>
        /// Cancelling goes to the root view as well and reports the presentation change result as
        /// the cancel outcome.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            var result = await _navigationService.ChangePresentation(new RootViewPresentationHint(false));

            return result;
        }
        /// <summary>
        /// Back navigation is redirected to the root view instead of the previous step.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
        /// <summary>
        /// Returns no data layer; analytics for this screen are sent by BizumEnviarErrorFlat
        /// instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void BizumEnviarErrorFlat()
        {
            // The page content type is "error: " followed by the shown message, e.g. "error: "
            // plus the localized description when no message was passed.
            var flat = new DataLayerBuilder()
                    .WithPageContentType("error: " + MensajeError)
                    .WithSubsections("cuentas", "operaciones bizum", "error", GetLocalizedText("Titulo"), "", "")
                    .WithProductName(InputParameter?.Flat?.ProductName)
                    .WithProductArea("particulares")
                    .WithProductCode(InputParameter?.Flat?.ProductCode)
                    .WithProductType("cuentas")
                    .WithProcessType("operativa cliente")
                    .WithProcessName(InputParameter?.Flat?.ProcessName)
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                    .Build();
            TrackState(flat);
        }
    }
}
