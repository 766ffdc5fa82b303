using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the failure screen of a bill return: the message to show.
    /// </summary>
    public class DevolucionRecibosErrorViewModelArgs : BaseViewModelArgs
    {
        public string MensajeError { get; set; }
    }

    /// <summary>
    /// Tells why a bill cannot be returned; leaving it goes back to the root screen.
    /// </summary>
    public class DevolucionRecibosErrorViewModel : BaseReturnableWizardViewModel<DevolucionRecibosErrorViewModelArgs>
    {
        private IMvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public string MensajeError => InputParameter?.MensajeError;

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
        }

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ??= new MvxAsyncCommand(
            async () => await _navigationService.ChangePresentation(new RootViewPresentationHint()));

        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }
    }
}
