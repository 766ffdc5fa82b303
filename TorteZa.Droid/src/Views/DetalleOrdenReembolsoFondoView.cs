using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The details of a fund's redemption order, opened from the fund's orders.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DetalleOrdenReembolsoFondoView")]
    public class DetalleOrdenReembolsoFondoView : BaseMenuOperarFragment<DetalleOrdenReembolsoFondoViewModel>
    {
        protected override int FragmentId => Resource.Layout.ordenes_detalle_reembolso_view;
    }
}
