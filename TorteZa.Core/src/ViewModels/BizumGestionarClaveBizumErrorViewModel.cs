/*
 * Error screen of a Bizum key operation. It shows the message carried in its arguments, or a
 * localized default, and offers IrAInicioCommand, which changes presentation with a
 * RootViewPresentationHint.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class BizumGestionarClaveBizumErrorViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Optional text to show; a null or empty value falls back to the localized description.
        /// </summary>
        public string MensajeError { get; set; }
        public BizumGestionarClaveBizumErrorViewModelArgs()
        {

        }
    }

    public class BizumGestionarClaveBizumErrorViewModel : BaseReturnableWizardViewModel<BizumGestionarClaveBizumErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public BizumGestionarClaveBizumErrorViewModel()
            : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Example: a MensajeError of "" or null, or no arguments at all, gives the
                // localized "Descripcion" text; any non-empty string is shown as given.
                MensajeError = !String.IsNullOrEmpty(InputParameter?.MensajeError) ? InputParameter.MensajeError : GetLocalizedText("Descripcion");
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

        public override bool UsarAspaParaCancelar => true;

        private string _MensajeError;
        /// <summary>
        /// Set during Initialize and raised through SetProperty so the view picks up the chosen
        /// text.
        /// </summary>
        public string MensajeError { get => _MensajeError; set => SetProperty(ref _MensajeError, value); }

        private IMvxAsyncCommand _irAInicioCommand;

        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand());

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint());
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
