using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The pick of the contract to work with and of the default contract, opened from the menu.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CambiarContratoView")]
    public class CambiarContratoView : BaseFragment<CambiarContratoViewModel>
    {
        protected override int FragmentId => Resource.Layout.CambiarContratoView;
    }
}
