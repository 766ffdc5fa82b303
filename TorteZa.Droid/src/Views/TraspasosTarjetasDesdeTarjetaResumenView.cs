using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a transfer from a card to an account once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasosTarjetasDesdeTarjetaResumenView")]
    public class TraspasosTarjetasDesdeTarjetaResumenView : BaseFragment<TraspasosTarjetasDesdeTarjetaResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.TraspasosTarjetasDesdeTarjetaResumenView;
    }
}
