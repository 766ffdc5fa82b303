using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The Bizum settings: profile, key, limits, personal data and leaving the service.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumConfiguracionView")]
    public class BizumConfiguracionView : BaseFragment<BizumConfiguracionViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizumconfiguracion;
    }
}
