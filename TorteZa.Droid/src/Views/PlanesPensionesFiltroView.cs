using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The filter of a pension plan's movements, handed back to the plans.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PlanesPensionesFiltroView")]
    public class PlanesPensionesFiltroView : BaseFragment<PlanesPensionesFiltroViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_planes_pensiones_filtro;
    }
}
