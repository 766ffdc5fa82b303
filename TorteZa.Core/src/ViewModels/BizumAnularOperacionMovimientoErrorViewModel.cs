/*
 * Error screen for the flow: it shows the message from the arguments, or a localized fallback, and
 * its single command closes the wizard.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumAnularOperacionMovimientoErrorViewModelArgs
    {
        public string MensajeError { get; set; }
        public string CodigoError { get; set; }
    }

    public class BizumAnularOperacionMovimientoErrorViewModel : BaseReturnableWizardViewModel<BizumAnularOperacionMovimientoErrorViewModelArgs>
    {
        private string _mensajeError;
        private IMvxAsyncCommand _irAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public BizumAnularOperacionMovimientoErrorViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            IsBusy = true;
            try
            {
                Title = GetLocalizedText("Title");
                // The fallback applies only when MensajeError is null; an empty string is kept as
                // it is.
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

        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteIrAInicioCommand();
                    }, () => CanExecuteIrAInicioCommand());
                return _irAInicioCommand;
            }
        }

        /// <summary>
        /// Closes the wizard with CloseWizardPresentationHint's parameterless constructor, whereas
        /// the confirmation screens go to the root view; failures go to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        bool CanExecuteIrAInicioCommand()
        {
            return true;
        }
    }
}
