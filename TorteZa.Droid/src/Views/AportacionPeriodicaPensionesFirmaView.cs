using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a periodic contribution to a pension plan.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AportacionPeriodicaPensionesFirmaView")]
    public class AportacionPeriodicaPensionesFirmaView : BaseFragment<AportacionPeriodicaPensionesFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_aportacion_periodica_pensiones_firma;
    }
}
