using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a Bizum donation, opened from its confirmation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumEnviarOngResumenView")]
    public class BizumEnviarOngResumenView : BaseFragment<BizumEnviarOngResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizumenviarongresumen;
    }
}
