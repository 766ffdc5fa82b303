/*
 * AnularOrdenFondosInversionFirmaViewModel is shown through this fragment inside content_frame of
 * the MainViewModel activity, with the transaction pushed onto the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of cancelling a fund order.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AnularOrdenFondosInversionFirmaView")]
    public class AnularOrdenFondosInversionFirmaView : BaseFragment<AnularOrdenFondosInversionFirmaViewModel>
    {
        /// <summary>
        /// The only member, so this layout defines the screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.anular_orden_fondos_inversion_firma_view;
    }
}
