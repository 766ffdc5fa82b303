using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a Bizum donation to a charity.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumEnviarOngFirmaView")]
    public class BizumEnviarOngFirmaView : BaseFragment<BizumEnviarOngFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizumenviarongfirma;
    }
}
