namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Marks a confirmation screen: Back on it is handed to its view model (OnBackNavigation).
    /// </summary>
    public interface IConfirmationViewModel
    {
    }
}
