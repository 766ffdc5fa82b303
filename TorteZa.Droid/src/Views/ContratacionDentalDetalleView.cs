using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a dental insurance before it is signed, with its documents.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame_main,
        true)]
    [Register("torteza.droid.views.ContratacionDentalDetalleView")]
    public class ContratacionDentalDetalleView : BaseFragment<ContratacionDentalDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratacion_dental_detalle_fragment;
    }
}
