using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The strong authentication of a Bizum payment's account, before its details.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumEnviarAutorizacionCuentaView")]
    public class BizumEnviarAutorizacionCuentaView : BaseFragment<BizumEnviarAutorizacionCuentaViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizumenviarautorizacioncuenta;
    }
}
