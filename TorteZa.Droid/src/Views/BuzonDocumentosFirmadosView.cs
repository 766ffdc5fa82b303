using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signed documents of the mailbox, grouped by date.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BuzonDocumentosFirmadosView")]
    public class BuzonDocumentosFirmadosView : BaseFragment<BuzonDocumentosFirmadosViewModel>
    {
        protected override int FragmentId => Resource.Layout.buzon_documentos_firmados;
    }
}
