/*
 * Presents the data processing consent step as a fragment in content_frame of MainViewModel's
 * host; the back stack flag makes Back return to the screen before it.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The car insurance simulation's data processing consent step.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SimulacionAutoTratamientoDatosView")]
    public class SimulacionAutoTratamientoDatosView : BaseFragment<SimulacionAutoTratamientoDatosViewModel>
    {
        protected override int FragmentId => Resource.Layout.SimulacionAutoTratamientoDatosView;
    }
}
