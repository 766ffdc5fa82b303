/*
 * Shows the dental quote view model as a fragment in the content_frame_main container of
 * MainViewModel's host, not in content_frame, and adds it to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The dental insurance simulation's quote.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame_main, true)]
    [Register("torteza.droid.views.SimulacionDentalPresupuestoView")]
    public class SimulacionDentalPresupuestoView : BaseFragment<SimulacionDentalPresupuestoViewModel>
    {
        protected override int FragmentId => Resource.Layout.simulacion_dental_presupuesto_fragment;
    }
}
