using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The account picker of the Bizum sign-up and profile, returning the picked account.
    /// </summary>
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    [Register("torteza.droid.views.BizumAltaSeleccionarCuentaView")]
    public class BizumAltaSeleccionarCuentaView : BaseFragment<BizumAltaSeleccionarCuentaViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizum_alta_seleccionar_cuenta;
    }
}
