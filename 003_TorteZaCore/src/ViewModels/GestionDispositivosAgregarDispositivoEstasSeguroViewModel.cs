namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Confirmation screen shown when the user declines or closes the add-device steps.
    /// </summary>
    public class GestionDispositivosAgregarDispositivoEstasSeguroViewModel : BaseReturnableWizardViewModel
    {
        protected override bool IsNonReturnableCheckpoint => false;
    }
}
