/*
 * Fragment for changing the Bizum key, shown in frame_container of the MainViewModel activity on
 * the back stack, with the Inclusive pop flag passed to the MvvmCross presenter.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The change of the Bizum key, opened from the Bizum settings.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumGestionarClaveBizumView")]
    public class BizumGestionarClaveBizumView : BaseFragment<BizumGestionarClaveBizumViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_bizum_gestionar_clave_bizum;
    }
}
