namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Signature key entry for removing a linked device.
    /// </summary>
    public class GestionDispositivosEliminarClaveFirmaViewModel : BaseReturnableWizardViewModel
    {
        protected override bool IsNonReturnableCheckpoint => false;
    }
}
