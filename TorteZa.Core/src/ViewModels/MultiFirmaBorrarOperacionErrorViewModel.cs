using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Tells that the pending operation could not be deleted; it goes back to the pending list,
    /// which loads its operations again, or closes to the root.
    /// </summary>
    public class MultiFirmaBorrarOperacionErrorViewModel : BaseReturnableWizardViewModel
    {
        private IMvxAsyncCommand _volverAOperacionesPendientesCommand;
        private IMvxAsyncCommand _cerrarCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
        }

        public IMvxAsyncCommand VolverAOperacionesPendientesCommand => _volverAOperacionesPendientesCommand ??= new MvxAsyncCommand(
            async () => await _navigationService.Navigate<MultiFirmaOperacionesPendientesFirmaViewModel>(null));

        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(
            async () => await _navigationService.ChangePresentation(new RootViewPresentationHint()));
    }
}
