using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The choice of the two periods that my finances compare.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutMainView, true)]
    [Register("torteza.droid.views.MisFinanzasComparativaSelectorView")]
    public class MisFinanzasComparativaSelectorView : BaseFragment<MisFinanzasComparativaSelectorViewModel>
    {
        protected override int FragmentId => Resource.Layout.MisFinanzasComparativaSelectorView;
    }
}
