using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of an opened current account, with its contract and annex.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionCuentaCorrienteResumenView")]
    public class ContratacionCuentaCorrienteResumenView : BaseFragment<ContratacionCuentaCorrienteResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratacion_cuentacorriente_resumen;
    }
}
