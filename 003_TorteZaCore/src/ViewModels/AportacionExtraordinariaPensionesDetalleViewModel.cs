namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The one-off pension plan contribution's detail step, reached with the simulated contribution. No code of this screen
    /// came with the project; it holds what its callers use.
    /// </summary>
    public class AportacionExtraordinariaPensionesDetalleViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaPensionesDetalleViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
    }
}
