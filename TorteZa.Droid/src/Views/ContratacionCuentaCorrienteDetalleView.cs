using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a current account's opening, with its pre-contract and annex.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionCuentaCorrienteDetalleView")]
    public class ContratacionCuentaCorrienteDetalleView : BaseFragment<ContratacionCuentaCorrienteDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratacion_cuentacorriente_detalle;
    }
}
