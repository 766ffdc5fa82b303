/*
 * Presents the other-documents detail as a back-stacked fragment in MainViewModel's content_frame.
 * The Register name fixes the Java class name Android sees.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// One of the customer's other signed documents, with its signers.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratosUsuarioOtrosDocumentosDetalleView")]
    public class ContratosUsuarioOtrosDocumentosDetalleView : BaseFragment<ContratosUsuarioOtrosDocumentosDetalleViewModel>
    {
        /// <summary>
        /// The layout given to BaseFragment for this detail screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.contratosusuario_fragment_otrosdocumentosdetalle;
    }
}
