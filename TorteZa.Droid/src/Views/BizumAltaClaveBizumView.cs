/*
 * Shows the Bizum key entry as a fragment in the MainViewModel host's frame_container, kept on the
 * back stack, and passes an inclusive back-stack pop flag to the presenter.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The entry of a new Bizum key, after its welcome screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumAltaClaveBizumView")]
    public class BizumAltaClaveBizumView : BaseFragment<BizumAltaClaveBizumViewModel>
    {
        /// <summary>
        /// Layout resource of the key entry screen, given to BaseFragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_bizum_alta_clave_bizum;
    }
}
