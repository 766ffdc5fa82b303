/*
 * Shows the funeral quote in content_frame of MainViewModel's host, on the back stack;
 * isCacheableFragment: false makes MvvmCross create a new fragment each time instead of reusing an
 * existing one.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The funeral insurance simulation's quote.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, isCacheableFragment: false)]
    [Register("torteza.droid.views.SimulacionDecesosPresupuestoView")]
    public class SimulacionDecesosPresupuestoView : BaseFragment<SimulacionDecesosPresupuestoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_simulacion_decesos_presupuesto;
    }
}
