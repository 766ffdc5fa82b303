using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of the bill to return before it is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DevolucionRecibosDetalleView")]
    public class DevolucionRecibosDetalleView : BaseFragment<DevolucionRecibosDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.devolverrecibo_detalle_fragment;
    }
}
