/*
 * Card order failure screen in content_frame of MainViewModel's host, added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The failure of a card's order.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratarTarjetaErrorView")]
    public class ContratarTarjetaErrorView : BaseFragment<ContratarTarjetaErrorViewModel>
    {
        /// <summary>
        /// Layout resource BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.contratar_tarjeta_error_view;
    }
}
