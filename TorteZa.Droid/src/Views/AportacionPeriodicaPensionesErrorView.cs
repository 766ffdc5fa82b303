using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The error screen of a periodic contribution to a pension plan.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AportacionPeriodicaPensionesErrorView")]
    public class AportacionPeriodicaPensionesErrorView : BaseFragment<AportacionPeriodicaPensionesErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_aportacion_periodica_pensiones_error;
    }
}
