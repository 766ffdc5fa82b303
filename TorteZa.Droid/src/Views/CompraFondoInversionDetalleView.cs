using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a fund purchase with its documents, before the pre-contract or the signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CompraFondoInversionDetalleView")]
    public class CompraFondoInversionDetalleView : BaseFragment<CompraFondoInversionDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.comprafondo_inversion_detalle_view;
    }
}
