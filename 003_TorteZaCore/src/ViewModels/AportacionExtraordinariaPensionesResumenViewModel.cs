namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The one-off pension plan contribution's summary step, the parent of the confirmation step. No code of this screen
    /// came with the project; it holds what its callers use.
    /// </summary>
    public class AportacionExtraordinariaPensionesResumenViewModel : BaseReturnableWizardViewModel
    {
        protected override bool IsNonReturnableCheckpoint => true;
    }
}
