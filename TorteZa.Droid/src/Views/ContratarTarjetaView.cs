using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The order of a card: its account, then a home address or the branch, opened from the card simulator.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratarTarjetaView")]
    public class ContratarTarjetaView : BaseFragment<ContratarTarjetaViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratar_tarjeta_view;
    }
}
