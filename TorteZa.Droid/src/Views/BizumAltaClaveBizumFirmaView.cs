/*
 * Presents BizumAltaClaveBizumFirmaViewModel in frame_container of the MainViewModel activity,
 * added to the back stack with the Inclusive immediate-pop flag, which is written with its full
 * namespace.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of setting the Bizum key.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumAltaClaveBizumFirmaView")]
    public class BizumAltaClaveBizumFirmaView : BaseFragment<BizumAltaClaveBizumFirmaViewModel>
    {
        /// <summary>
        /// The layout id is generated from the resource file name.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_bizum_alta_clave_bizum_firma;
    }
}
