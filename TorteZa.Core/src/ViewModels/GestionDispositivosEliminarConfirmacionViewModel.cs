using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the screen that tells a device was removed: the removed device's name.
    /// </summary>
    public class GestionDispositivosEliminarConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public string Dispositivo { get; set; }
    }

    /// <summary>
    /// Tells that the linked device was removed; leaving it goes back to the root screen.
    /// </summary>
    public class GestionDispositivosEliminarConfirmacionViewModel : BaseReturnableWizardViewModel<GestionDispositivosEliminarConfirmacionViewModelArgs>
    {
        private IMvxAsyncCommand _cerrarCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>Name of the removed device.</summary>
        public string Dispositivo => InputParameter?.Dispositivo;

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
        }

        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(
            async () => await _navigationService.ChangePresentation(new RootViewPresentationHint(false)));

        public override async Task<bool> OnCancelRequested()
        {
            await CerrarCommand.ExecuteAsync();
            return true;
        }
    }
}
