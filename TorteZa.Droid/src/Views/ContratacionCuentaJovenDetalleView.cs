using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a youth account's opening, with its documents.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionCuentaJovenDetalleView")]
    public class ContratacionCuentaJovenDetalleView : BaseFragment<ContratacionCuentaJovenDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratacion_cuentajoven_detalle;
    }
}
