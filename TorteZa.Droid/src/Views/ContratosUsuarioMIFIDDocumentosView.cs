/*
 * Screen listing the customer's suitability test documents with their filters, shown in
 * content_frame of MainViewModel's host and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's suitability test documents, with their filters.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratosUsuarioMIFIDDocumentosView")]
    public class ContratosUsuarioMIFIDDocumentosView : BaseFragment<ContratosUsuarioMIFIDDocumentosViewModel>
    {
        /// <summary>
        /// Layout resource BaseFragment receives for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.contratosusuario_fragment_mifiddocumentos;
    }
}
