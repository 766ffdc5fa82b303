using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The terms of use of my finances, accepted to end its sign-up.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutMainView, true)]
    [Register("torteza.droid.views.MisFinanzasCondicionesUsoView")]
    public class MisFinanzasCondicionesUsoView : BaseFragment<MisFinanzasCondicionesUsoViewModel>
    {
        protected override int FragmentId => Resource.Layout.MisFinanzasCondicionesUsoView;
    }
}
