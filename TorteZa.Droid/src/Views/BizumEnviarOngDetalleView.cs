using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a Bizum donation to a charity, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumEnviarOngDetalleView")]
    public class BizumEnviarOngDetalleView : BaseFragment<BizumEnviarOngDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizumenviarongdetalle;
    }
}
