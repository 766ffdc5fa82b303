using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a car insurance before it is signed, with its documents.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame)]
    [Register("torteza.droid.views.ContratacionSeguroAutoDetalleView")]
    public class ContratacionSeguroAutoDetalleView : BaseFragment<ContratacionSeguroAutoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.viewAuto_contratacionseguroauto_detalle;
    }
}
