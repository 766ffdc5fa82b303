/*
 * Plain holder for three plan item references; each is freely settable and may stay null, since
 * nothing here checks them.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class ComparadorPlanesViewModelArgs
    {
        public PlanesItemViewModel PlanUnoSeleccionado { get; set; }

        public PlanesItemViewModel PlanDosSeleccionado { get; set; }

        public PlanesItemViewModel PlanTresSeleccionado { get; set; }


    }
}
