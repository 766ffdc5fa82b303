using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Leaving Bizum: the pending subscription payments that go with it, before signing.
    /// </summary>
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    [Register("torteza.droid.views.BizumBajaView")]
    public class BizumBajaView : BaseFragment<BizumBajaViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizum_baja;
    }
}
