/*
 * Shows BizumAltaFirmaViewModel in navHostFragment of the MainViewModel activity as a back-stacked
 * fragment; that container must be in the activity's layout whenever this view is shown.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of signing up for Bizum.
    /// </summary>
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    [Register("torteza.droid.views.BizumAltaFirmaView")]
    public class BizumAltaFirmaView : BaseFragment<BizumAltaFirmaViewModel>
    {
        /// <summary>
        /// The only member, so this layout carries the screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_bizum_alta_firma;
    }
}
