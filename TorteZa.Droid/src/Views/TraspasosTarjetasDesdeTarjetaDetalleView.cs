using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review step of a transfer from a card to an account, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasosTarjetasDesdeTarjetaDetalleView")]
    public class TraspasosTarjetasDesdeTarjetaDetalleView : BaseFragment<TraspasosTarjetasDesdeTarjetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.TraspasosTarjetasDesdeTarjetaDetalleView;
    }
}
