using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a pending document of the mailbox.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BuzonAsuntosPendientesFirmaView")]
    public class BuzonAsuntosPendientesFirmaView : BaseFragment<BuzonAsuntosPendientesFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.buzon_asuntos_pendientes_firma_fragment;
    }
}
