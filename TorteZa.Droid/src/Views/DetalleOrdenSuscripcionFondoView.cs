using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a fund's subscription order, opened from the fund's orders.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DetalleOrdenSuscripcionFondoView")]
    public class DetalleOrdenSuscripcionFondoView : BaseMenuOperarFragment<DetalleOrdenSuscripcionFondoViewModel>
    {
        protected override int FragmentId => Resource.Layout.ordenes_detalle_suscripcion_view;
    }
}
