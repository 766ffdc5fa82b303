using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review step of a transfer between pension plans, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasoInternoPensionesDetalleView")]
    public class TraspasoInternoPensionesDetalleView : BaseFragment<TraspasoInternoPensionesDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_traspaso_interno_planes_pensiones_detalle;
    }
}
