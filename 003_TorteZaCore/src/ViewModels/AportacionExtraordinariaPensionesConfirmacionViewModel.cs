namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The one-off pension plan contribution's confirmation step. No code of this screen
    /// came with the project; it holds what its callers use.
    /// </summary>
    public class AportacionExtraordinariaPensionesConfirmacionViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaPensionesConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
    }
}
