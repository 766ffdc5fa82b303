/*
 * Fragment for the summary of leaving Bizum, which MvvmCross places in navHostFragment of the
 * MainViewModel activity and keeps on the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of leaving Bizum, opened from its confirmation.
    /// </summary>
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    [Register("torteza.droid.views.BizumBajaResumenView")]
    public class BizumBajaResumenView : BaseFragment<BizumBajaResumenViewModel>
    {
        /// <summary>
        /// Layout inflated for this screen through the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_bizum_baja_resumen;
    }
}
