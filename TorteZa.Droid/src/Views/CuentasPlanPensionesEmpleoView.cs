using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's employment pension plans with their movements and orders, opened from the products list.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuentasPlanPensionesEmpleoView")]
    public class CuentasPlanPensionesEmpleoView : BaseMenuOperarFragment<CuentasPlanPensionesEmpleoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_cuentas_plan_pensiones_empleo;
    }
}
