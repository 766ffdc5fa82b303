using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// More information about the employment pension plans, opened from their screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuentasPlanPensionesEmpleoMasInformacionView")]
    public class CuentasPlanPensionesEmpleoMasInformacionView : BaseFragment<CuentasPlanPensionesEmpleoMasInformacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_cuentas_plan_pensiones_empleo_mas_informacion;
    }
}
