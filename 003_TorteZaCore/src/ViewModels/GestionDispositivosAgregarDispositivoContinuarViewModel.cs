namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Step 2 of adding a device, opened from the welcome step.
    /// </summary>
    public class GestionDispositivosAgregarDispositivoContinuarViewModel : BaseReturnableWizardViewModel<GestionDispositivosAgregarDispositivoContinuarViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;
    }
}
