using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a Bizum money request, before sending it.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumSolicitarDetalleView")]
    public class BizumSolicitarDetalleView : BaseFragment<BizumSolicitarDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizumsolicitardetalle;
    }
}
