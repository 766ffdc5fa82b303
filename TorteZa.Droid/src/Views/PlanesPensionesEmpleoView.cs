using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The employment pension plans with the movements and orders of the selected one, opened from the plan's account.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PlanesPensionesEmpleoView")]
    public class PlanesPensionesEmpleoView : BaseMenuOperarFragment<PlanesPensionesEmpleoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_planes_pensiones_empleo;
    }
}
