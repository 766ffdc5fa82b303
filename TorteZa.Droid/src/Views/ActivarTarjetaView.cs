using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The card activation's review of the chosen card before it is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ActivarTarjetaView")]
    public class ActivarTarjetaView : BaseFragment<ActivarTarjetaViewModel>
    {
        protected override int FragmentId => Resource.Layout.activar_tarjeta_view;
    }
}
