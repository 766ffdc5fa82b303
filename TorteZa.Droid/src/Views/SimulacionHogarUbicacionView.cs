using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The home insurance simulation's step for the property's address.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SimulacionHogarUbicacionView")]
    public class SimulacionHogarUbicacionView : BaseFragment<SimulacionHogarUbicacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_simulacion_hogar_ubicacion;
    }
}
