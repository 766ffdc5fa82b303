using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of an account's withholding, opened from the account.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.MenuHomeContainer, true)]
    [Register("torteza.droid.views.RetencionesCuentaDetalleView")]
    public class RetencionesCuentaDetalleView : BaseFragment<RetencionesCuentaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_retenciones_cuenta_detalle;
    }
}
