using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// More information about the pension plans, opened from the pension plans screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuentasPensionesMasInformacionView")]
    public class CuentasPensionesMasInformacionView : BaseFragment<CuentasPensionesMasInformacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_cuentas_pensiones_mas_informacion;
    }
}
