/*
 * Card order confirmation screen, shown in content_frame of MainViewModel's host and added to the
 * back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of a card's order.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratarTarjetaConfirmacionView")]
    public class ContratarTarjetaConfirmacionView : BaseFragment<ContratarTarjetaConfirmacionViewModel>
    {
        /// <summary>
        /// Layout resource that BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.contratar_tarjeta_confirmacion_view;
    }
}
