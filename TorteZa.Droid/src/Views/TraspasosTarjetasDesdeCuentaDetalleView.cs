using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review step of a transfer from an account to a card, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasosTarjetasDesdeCuentaDetalleView")]
    public class TraspasosTarjetasDesdeCuentaDetalleView : BaseFragment<TraspasosTarjetasDesdeCuentaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.TraspasosTarjetasDesdeCuentaDetalleView;
    }
}
