/*
 * Shows a fragment in the main view model's content frame that inflates
 * contratosusuario_fragment_documentos through the base class. It adds no behavior of its own, so
 * everything it displays comes from that layout and its bindings.
 */
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel),
        Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratosUsuarioDocumentosView")]
    public class ContratosUsuarioDocumentosView : BaseFragment<ContratosUsuarioDocumentosViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratosusuario_fragment_documentos;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

    }
}
