/*
 * Fragment for the Bizum profile, shown in frame_container of the MainViewModel activity on the
 * back stack, with the Inclusive pop flag passed to the MvvmCross presenter.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The Bizum profile: the phone and the account that Bizum uses.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumGestionarPerfilView")]
    public class BizumGestionarPerfilView : BaseFragment<BizumGestionarPerfilViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_bizum_gestionar_perfil;
    }
}
