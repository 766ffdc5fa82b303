using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a transfer from a card to an account.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasosTarjetasDesdeTarjetaFirmaView")]
    public class TraspasosTarjetasDesdeTarjetaFirmaView : BaseFragment<TraspasosTarjetasDesdeTarjetaFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.TraspasosTarjetasDesdeTarjetaFirmaView;
    }
}
