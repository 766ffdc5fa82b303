/*
 * Signing screen for cancelling a cash withdrawal, shown in content_frame of MainViewModel's host
 * and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a cash withdrawal's cancellation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashCancelarSacarEfectivoFirmaView")]
    public class CorreosCashCancelarSacarEfectivoFirmaView : BaseFragment<CorreosCashCancelarSacarEfectivoFirmaViewModel>
    {
        /// <summary>
        /// Layout resource BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.correoscash_cancelar_firma_view;
    }
}
