using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The app's navigation service: MvvmCross navigation plus the name of the screen on view.
    /// The dialogs it opens are in NavigationServiceExtension.
    /// </summary>
    public interface IMvxNavigationServiceCustom : IMvxNavigationService
    {
        string GetCurrentViewName();
    }
}
