namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// What the main screen opens with: the navigation information the app was started with
    /// (a deep link), empty when there is none.
    /// </summary>
    public class MainViewModelArgs : BaseViewModelArgs
    {
        public string NavigationInfo { get; set; }
    }
}
