/*
 * Shows the error screen after a failed movement rejection, with the passed message or a localized
 * default. Its go-home command closes the whole wizard through CloseWizardPresentationHint instead
 * of resetting to the root view.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using MvvmCross.Logging;

namespace TorteZa.Core.ViewModels
{


    public class BizumRechazarOperacionMovimientoErrorViewModel : BaseReturnableWizardViewModel<BizumRechazarOperacionMovimientoErrorViewModelArgs>
    {

        #region Constructor

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public BizumRechazarOperacionMovimientoErrorViewModel() : base()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();


            // IsBusy is raised before the try, and the finally clears it whatever happens.
            IsBusy = true;
            try
            {


                Title = GetLocalizedText("Title");


                // A null argument or a null message gives the localized default. An empty message
                // is shown as empty.
                MensajeError = InputParameter?.MensajeError ?? GetLocalizedText("Descripcion");

            }

            catch (Exception e)
            {
                // Called without navigateBack, unlike the QR error screen.
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        string _mensajeError;

        public string MensajeError
        {
            get { return _mensajeError; }
            set { SetProperty(ref _mensajeError, value); }
        }


        private IMvxAsyncCommand _irAInicioCommand;
        /// <summary>
        /// Built once on first access; its can-execute always returns true.
        /// </summary>
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand()));
        private async Task ExecuteIrAInicioCommand()
        {
            //Navigate to the initial view
            try
            {
                // Uses CloseWizardPresentationHint here, where the sibling screens use
                // RootViewPresentationHint.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        #endregion
    }
}
