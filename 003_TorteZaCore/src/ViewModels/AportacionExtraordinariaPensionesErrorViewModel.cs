namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The one-off pension plan contribution's error step, reached when the simulation or the signing fails. No code of this screen
    /// came with the project; it holds what its callers use.
    /// </summary>
    public class AportacionExtraordinariaPensionesErrorViewModel : BaseReturnableWizardViewModel
    {
        protected override bool IsNonReturnableCheckpoint => true;
    }
}
