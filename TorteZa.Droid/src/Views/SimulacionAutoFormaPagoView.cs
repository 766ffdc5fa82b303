/*
 * Shows the payment method step of the car insurance simulation in content_frame under
 * MainViewModel's host, on the back stack, with the layout that FragmentId names.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The car insurance simulation's payment method step.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SimulacionAutoFormaPagoView")]
    public class SimulacionAutoFormaPagoView : BaseFragment<SimulacionAutoFormaPagoViewModel>
    {
        protected override int FragmentId => Resource.Layout.SimulacionAutoFormaPagoView;
    }
}
