using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the screen that tells a device could not be removed: the device's name.
    /// </summary>
    public class GestionDispositivosEliminarErrorViewModelArgs : BaseViewModelArgs
    {
        public string Dispositivo { get; set; }
    }

    /// <summary>
    /// Tells that the linked device could not be removed; leaving it goes back to the root screen.
    /// </summary>
    public class GestionDispositivosEliminarErrorViewModel : BaseReturnableWizardViewModel<GestionDispositivosEliminarErrorViewModelArgs>
    {
        private IMvxAsyncCommand _cerrarCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>Name of the device that was not removed.</summary>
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
