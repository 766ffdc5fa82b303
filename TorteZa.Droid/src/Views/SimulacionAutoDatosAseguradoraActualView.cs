/*
 * Places the current insurer step of the car insurance simulation in content_frame of
 * MainViewModel's host as a back-stacked fragment, so Back returns to the step before it.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The car insurance simulation's step for the current insurer.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SimulacionAutoDatosAseguradoraActualView")]
    public class SimulacionAutoDatosAseguradoraActualView : BaseFragment<SimulacionAutoDatosAseguradoraActualViewModel>
    {
        protected override int FragmentId => Resource.Layout.SimulacionAutoDatosAseguradoraActualView;
    }
}
