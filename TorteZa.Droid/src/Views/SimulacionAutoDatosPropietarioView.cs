/*
 * Puts the vehicle owner step's view model in content_frame of MainViewModel's host and pushes it
 * onto the back stack, so Back goes to the screen before it.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The car insurance simulation's step for the vehicle's owner.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SimulacionAutoDatosPropietarioView")]
    public class SimulacionAutoDatosPropietarioView : BaseFragment<SimulacionAutoDatosPropietarioViewModel>
    {
        protected override int FragmentId => Resource.Layout.SimulacionAutoDatosPropietarioView;
    }
}
