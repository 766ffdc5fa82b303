/*
 * Shows the failure step of a Bizum movement return. Initialize sets the title and an error
 * message. The start command closes the wizard without animation, using
 * CloseWizardPresentationHint rather than going to the root view. The screen is marked as a
 * non-returnable checkpoint.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumDevolverOperacionMovimientoErrorViewModelArgs
    {
        public string MensajeError { get; set; }

        public BizumDevolverOperacionMovimientoErrorViewModelArgs() { }
    }

    public class BizumDevolverOperacionMovimientoErrorViewModel : BaseReturnableWizardViewModel<BizumDevolverOperacionMovimientoErrorViewModelArgs>
    {
        private string _mensajeError;
        private IMvxAsyncCommand _irAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public BizumDevolverOperacionMovimientoErrorViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();
            IsBusy = true;
            try
            {
                Title = GetLocalizedText("Title");
                // The ?? operator only replaces null. With no argument or a null MensajeError, the
                // localized Descripcion text is used, but an empty string is shown as is.
                MensajeError = InputParameter?.MensajeError ?? GetLocalizedText("Descripcion");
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
            get => _mensajeError;
            set => SetProperty(ref _mensajeError, value);
        }

        /// <summary>
        /// The command is built once and is always executable; navigation failures go to
        /// HandleTalvotixError.
        /// </summary>
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand()));

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(animated: false));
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
    }
}
