/*
 * Backs the failure screen of the Bizum sign-up wizard. On initialization it picks the message to
 * show, either the one passed in the arguments or a localized default. It then sends one analytics
 * state that embeds that message. Its only command resets navigation to the root view without
 * animation.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace  TorteZa.Core.ViewModels
{
    /// <summary>
    /// MensajeError is optional; when it is null the screen shows the localized Descripcion text
    /// instead.
    /// </summary>
    public class BizumAltaErrorViewModelArgs : BaseViewModelArgs
    {
        public string MensajeError { get; set; }
    }

    public class BizumAltaErrorViewModel : BaseReturnableWizardViewModel<BizumAltaErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #region Fields
        private string _MensajeError;
        #endregion

        #region "Commands"     

        private IMvxAsyncCommand _irAInicioCommand;
        #endregion

        #region "constructors"


        public BizumAltaErrorViewModel() : base()
        {

        }
        #endregion





 




        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Must run before RegistrarBajaError, which reads MensajeError into the page
                // content type. For example, a null argument message yields the Descripcion text
                // and a content type of "error: " followed by that text.
                MensajeError = InputParameter?.MensajeError ?? GetLocalizedText("Descripcion");

                RegistrarBajaError();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;

            }
        }
        /// <summary>
        /// Raises change notification through SetProperty, so the view updates when Initialize
        /// assigns the message.
        /// </summary>
        public string MensajeError
        {
            get
            {
                return _MensajeError;
            }
            set
            {
                SetProperty(ref _MensajeError, value);
            }
        }

  

        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {

                return _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(),
                    () => CanExecuteIrAInicioCommand()));
            }
        }

        async Task ExecuteIrAInicioCommand()
        {

            try
            {

                // Resets to the root view, whereas the confirmation screen of this flow closes the
                // wizard with CloseWizardPresentationHint.
                var hint = new RootViewPresentationHint(animated:false);
                await _navigationService.ChangePresentation(hint);

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation");
            }

        }
        private bool CanExecuteIrAInicioCommand()
        {
            return true;

        }

        private void RegistrarBajaError()
        {
            // Builds the error analytics state. Unlike the confirmation screen, it sets no process
            // step, status or event. Flat fields are read with ?., so a missing Flat gives null
            // values.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithPageContentType("error: " + MensajeError)
                .WithSubsections("cuentas", "alta bizum", "error", GetLocalizedText("Titulo"), "", "")
                .WithProductName(InputParameter.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter.Flat?.ProductCode)
                .WithTransactionID(InputParameter.Flat?.TransactionId)
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter.Flat?.ProcessName)
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)                
                .Build());
        }
    }
}
