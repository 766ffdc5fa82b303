using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The list of a fund's regulatory documents, opened from the fund's detail; a tap opens a document.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ListaDocumentoFondosView")]
    public class ListaDocumentoFondosView : BaseFragment<ListaDocumentoFondosViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_lista_documento_fondos;
    }
}
