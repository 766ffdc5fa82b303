using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of a shop's Bizum movement, with the actions it admits (pay, reject).
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumUltimaActividadDetalleMovimientoComercioView")]
    public class BizumUltimaActividadDetalleMovimientoComercioView : BaseFragment<BizumUltimaActividadDetalleMovimientoComercioViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_ultima_actividad_detalle_movimiento_comercio;
    }
}
