using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The Bizum sign-up form: the account, the terms and the data protection to read.
    /// </summary>
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    [Register("torteza.droid.views.BizumAltaView")]
    public class BizumAltaView : BaseFragment<BizumAltaViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizum_alta;
    }
}
