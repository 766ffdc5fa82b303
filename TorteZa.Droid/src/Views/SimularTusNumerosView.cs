using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The simulators (savings and financing), opened from the menu.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SimularTusNumerosView")]
    public class SimularTusNumerosView : BaseFragment<SimularTusNumerosViewModel>
    {
        protected override int FragmentId => Resource.Layout.SimularTusNumerosView;
    }
}
