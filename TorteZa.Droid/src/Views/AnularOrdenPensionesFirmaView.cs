using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of cancelling a pension plan order.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AnularOrdenPensionesFirmaView")]
    public class AnularOrdenPensionesFirmaView : BaseFragment<AnularOrdenPensionesFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_anular_orden_pensiones_firma;
    }
}
