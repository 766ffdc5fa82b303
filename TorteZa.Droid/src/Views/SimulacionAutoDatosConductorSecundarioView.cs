/*
 * Presents the second driver step of the car insurance simulation as a fragment in content_frame
 * of MainViewModel's host, adds it to the back stack, and takes its layout from FragmentId.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The car insurance simulation's step for the second driver.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SimulacionAutoDatosConductorSecundarioView")]
    public class SimulacionAutoDatosConductorSecundarioView : BaseFragment<SimulacionAutoDatosConductorSecundarioViewModel>
    {
        protected override int FragmentId => Resource.Layout.SimulacionAutoDatosConductorSecundarioView;
    }
}
