using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a life insurance before it is signed, with its documents.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionSegurosVidaAppDetalleView")]
    public class ContratacionSegurosVidaAppDetalleView : BaseFragment<ContratacionSegurosVidaAppDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_contratacion_segurosvida_app_detalle;
    }
}
