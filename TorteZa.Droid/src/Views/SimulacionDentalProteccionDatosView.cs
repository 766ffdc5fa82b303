/*
 * Presents the dental data protection consent step in content_frame_main under MainViewModel's
 * host, like the dental quote, pushed onto the back stack with the layout that FragmentId names.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The dental insurance simulation's data protection consent step.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame_main, true)]
    [Register("torteza.droid.views.SimulacionDentalProteccionDatosView")]
    public class SimulacionDentalProteccionDatosView : BaseFragment<SimulacionDentalProteccionDatosViewModel>
    {
        protected override int FragmentId => Resource.Layout.simulacion_dental_proteccion_datos_fragment;
    }
}
