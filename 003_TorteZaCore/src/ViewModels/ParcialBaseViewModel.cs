namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Base of the partial view models: items of a list and parts of a screen.
    /// </summary>
    public class ParcialBaseViewModel : BaseLocatizationViewModel
    {
    }
}
