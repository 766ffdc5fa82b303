using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's pension plans with their movements and orders, opened from the products list.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuentasPensionesView")]
    public class CuentasPensionesView : BaseMenuOperarFragment<CuentasPensionesViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_cuentas_pensiones;
    }
}
