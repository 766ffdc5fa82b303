/*
 * Presents AnularTransferenciaAcercaDeViewModel in the FragmentContainer view of the MainViewModel
 * activity, the container shared by all three transfer-cancelling screens.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The information screen about cancelling a transfer.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.FragmentContainer, true)]
    [Register("torteza.droid.views.AnularTransferenciaAcercaDeView")]
    public class AnularTransferenciaAcercaDeView : BaseFragment<AnularTransferenciaAcercaDeViewModel>
    {
        /// <summary>
        /// The only member; the layout defines the whole screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.anular_transferencia_acerca_de_view;
    }
}
