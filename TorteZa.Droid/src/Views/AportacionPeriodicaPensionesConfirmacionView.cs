/*
 * Shows the confirmation of a periodic pension contribution in the main host's content frame and
 * adds it to the back stack, with no Inclusive pop flag, unlike the extra-contribution screens.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of a periodic contribution to a pension plan.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AportacionPeriodicaPensionesConfirmacionView")]
    public class AportacionPeriodicaPensionesConfirmacionView : BaseFragment<AportacionPeriodicaPensionesConfirmacionViewModel>
    {
        /// <summary>
        /// Layout resource for this confirmation screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_aportacion_periodica_pensiones_confirmacion;
    }
}
