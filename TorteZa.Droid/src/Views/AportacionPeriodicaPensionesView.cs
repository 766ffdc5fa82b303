using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The periodic contribution to a pension plan: plan account, plan, contribution type and frequency.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AportacionPeriodicaPensionesView")]
    public class AportacionPeriodicaPensionesView : BaseFragment<AportacionPeriodicaPensionesViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_aportacion_periodica_pensiones;
    }
}
