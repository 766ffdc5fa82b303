namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A wizard step the customer can go back from, unless it is a checkpoint of no return.
    /// </summary>
    public interface IBaseReturnableWizardViewModel : IBaseWizardViewModel
    {
    }
}
