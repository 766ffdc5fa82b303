using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The account picker of a Bizum payment or donation, returning the picked account.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumEnviarSeleccionarCuentaView")]
    public class BizumEnviarSeleccionarCuentaView : BaseFragment<BizumEnviarSeleccionarCuentaViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizumenviarseleccionarcuenta;
    }
}
