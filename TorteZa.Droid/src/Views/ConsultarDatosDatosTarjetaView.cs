using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The card's CVV and expiry date, shown once the query is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsultarDatosDatosTarjetaView")]
    public class ConsultarDatosDatosTarjetaView : BaseFragment<ConsultarDatosDatosTarjetaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_consultardatosdatostarjeta;
    }
}
