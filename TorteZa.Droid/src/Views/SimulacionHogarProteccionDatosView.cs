/*
 * Shows the home simulation's data protection consent step in content_frame under MainViewModel's
 * host and adds it to the back stack; its layout is the one FragmentId returns.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The home insurance simulation's data protection consent step.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SimulacionHogarProteccionDatosView")]
    public class SimulacionHogarProteccionDatosView : BaseFragment<SimulacionHogarProteccionDatosViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_simulacion_hogar_proteccion_datos;
    }
}
