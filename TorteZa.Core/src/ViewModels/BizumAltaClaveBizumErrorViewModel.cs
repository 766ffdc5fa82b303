/*
 * Error screen for the Bizum key sign-up flow. It shows either a message passed in by the caller
 * or a localized default. Its only action, IrAInicioCommand, returns to the root view through a
 * RootViewPresentationHint. OnBackNavigation is not overridden here, so back navigation keeps the
 * base wizard behaviour.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Converters;
using MvvmCross.Localization;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumAltaClaveBizumErrorViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Optional caller-supplied error text; null or empty means the localized default is shown
        /// instead.
        /// </summary>
        public string MensajeError { get; set; }
    }

    public class BizumAltaClaveBizumErrorViewModel : BaseReturnableWizardViewModel<BizumAltaClaveBizumErrorViewModelArgs>
    {
        private string _MensajeError;
        private IMvxAsyncCommand _irAInicioCommand;

        public BizumAltaClaveBizumErrorViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // If InputParameter is null, or its MensajeError is null or "", the localized
                // "Descripcion" text is used; any other value, for example "Timeout", is shown
                // unchanged.
                MensajeError = !string.IsNullOrEmpty(InputParameter?.MensajeError) ? InputParameter?.MensajeError : GetLocalizedText("Descripcion");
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

        public string MensajeError
        {
            get { return _MensajeError; }
            // SetProperty raises the change notification so bound views refresh when Initialize
            // assigns the message.
            set { SetProperty(ref _MensajeError, value); }
        }


        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                return _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteIrAInicioCommand();
                }, CanExecuteIrAInicioCommand));
            }
        }

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // Returns to the root view, whereas the sign-up confirmation screen closes the
                // wizard with CloseWizardPresentationHint.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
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

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;


    }
}
