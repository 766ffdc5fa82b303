/*
 * Fragment for the signing step of leaving Bizum: MvvmCross shows it in navHostFragment inside the
 * activity hosting MainViewModel, and adds it to the back stack so Back returns to the step
 * before.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of leaving Bizum.
    /// </summary>
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    [Register("torteza.droid.views.BizumBajaFirmaView")]
    public class BizumBajaFirmaView : BaseFragment<BizumBajaFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizum_baja_firma;
    }
}
