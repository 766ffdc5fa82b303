using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of a Bizum movement, with the actions it admits (accept, reject, annul, return).
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumUltimaActividadDetalleMovimientoBizumView")]
    public class BizumUltimaActividadDetalleMovimientoBizumView : BaseFragment<BizumUltimaActividadDetalleMovimientoBizumViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_ultima_actividad_detalle_movimiento_bizum;
    }
}
