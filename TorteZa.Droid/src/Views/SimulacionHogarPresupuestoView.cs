/*
 * Puts the home insurance quote view model in content_frame of MainViewModel's host as a fragment
 * on the back stack, so Back returns to the screen before it.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The home insurance simulation's quote.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SimulacionHogarPresupuestoView")]
    public class SimulacionHogarPresupuestoView : BaseFragment<SimulacionHogarPresupuestoViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_simulacion_hogar_presupuesto;
    }
}
