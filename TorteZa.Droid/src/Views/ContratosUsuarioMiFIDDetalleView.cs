using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's details and the two pre-contract documents of the suitability test, before its signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratosUsuarioMiFIDDetalleView")]
    public class ContratosUsuarioMiFIDDetalleView : BaseFragment<ContratosUsuarioMiFIDDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratosusuario_fragment_mifiddetalle;
    }
}
