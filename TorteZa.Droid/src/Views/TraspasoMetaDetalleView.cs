using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review step of a transfer between savings goals, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.TraspasoMetaDetalleView")]
    public class TraspasoMetaDetalleView : BaseFragment<TraspasoMetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_traspaso_detalle;
    }
}
