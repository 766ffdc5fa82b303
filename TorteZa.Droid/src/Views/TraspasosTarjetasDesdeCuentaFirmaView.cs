using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a transfer from an account to a card.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasosTarjetasDesdeCuentaFirmaView")]
    public class TraspasosTarjetasDesdeCuentaFirmaView : BaseFragment<TraspasosTarjetasDesdeCuentaFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.TraspasosTarjetasDesdeCuentaFirmaView;
    }
}
