namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Detail step of the fund sale, opened with the simulated sale.
    /// </summary>
    public class VenderFondoInversionDetalleViewModel : BaseReturnableWizardViewModel<VenderFondoInversionDetalleViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
    }
}
