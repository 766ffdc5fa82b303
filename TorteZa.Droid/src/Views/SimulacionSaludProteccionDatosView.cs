/*
 * Presents the health simulation's data protection consent step as a fragment in content_frame of
 * MainViewModel's host, pushed onto the back stack so Back returns to the previous screen.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The health insurance simulation's data protection consent step.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SimulacionSaludProteccionDatosView")]
    public class SimulacionSaludProteccionDatosView : BaseFragment<SimulacionSaludProteccionDatosViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_simulacion_salud_proteccion_datos;
    }
}
