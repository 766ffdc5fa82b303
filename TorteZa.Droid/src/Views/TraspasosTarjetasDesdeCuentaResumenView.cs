using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a transfer from an account to a card once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasosTarjetasDesdeCuentaResumenView")]
    public class TraspasosTarjetasDesdeCuentaResumenView : BaseFragment<TraspasosTarjetasDesdeCuentaResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.TraspasosTarjetasDesdeCuentaResumenView;
    }
}
