/*
 * Shows the error screen for a Bizum baja, displaying either a message passed in the args or a
 * localized default description. Initialize fills the message first and only then sends the
 * analytics error event, because that event includes the message text. The only action returns to
 * the root view, and errors while doing so are handled without navigating back.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumBajaErrorViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// May be null, in which case the screen falls back to the localized "Descripcion" text.
        /// </summary>
        public string MensajeError { get; set; }
    }

    public class BizumBajaErrorViewModel : BaseReturnableWizardViewModel<BizumBajaErrorViewModelArgs>
    {
        string _MensajeError;

        #region "Commands"
        IMvxAsyncCommand _irAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;
        #endregion

        public BizumBajaErrorViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Both the null args case and a null message fall back to the localized text, so
                // the displayed message is never null as long as the localization lookup returns a
                // value.
                MensajeError = InputParameter?.MensajeError ?? GetLocalizedText("Descripcion");

                // Must run after MensajeError is set, since the page content type is built as
                // "error: " plus the message. For a message "Sin saldo" it becomes "error: Sin
                // saldo".
                RegistrarBajaError();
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

        public string MensajeError
        {
            get { return _MensajeError; }
            set { SetProperty(ref _MensajeError, value); }
        }

        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(
                    async () => { await ExecuteIrAInicioCommand(); },
                    () => { return CanExecuteIrAInicioCommand(); });
                return _irAInicioCommand;
            }
        }

        private async Task ExecuteIrAInicioCommand()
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

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        #region "DataLayer"
        /// <summary>
        /// No process step or status is sent for this error event, unlike the other steps in the
        /// flow.
        /// </summary>
        private void RegistrarBajaError()
            => TrackState(new DataLayerBuilder()
                    .WithPageContentType("error: " + MensajeError)
                    .WithSubsections(
                        sub1: "cuentas",
                        sub2: "baja bizum",
                        sub3: "error", GetLocalizedText("Titulo"))
                    .WithProductName(InputParameter.Flat?.ProductName)
                    .WithProductType("cuentas")
                    .WithProductArea("particulares")
                    .WithProductCode(InputParameter.Flat?.ProductCode)
                    .WithTransactionID(InputParameter.Flat?.TransactionId)
                    .WithProcessType("operativa cliente")
                    .WithProcessName(InputParameter.Flat?.ProcessName)
                    .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                    .Build());
        #endregion
    }
}
