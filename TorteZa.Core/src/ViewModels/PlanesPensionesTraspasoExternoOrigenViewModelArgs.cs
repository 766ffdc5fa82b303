/*
 * Carries the PPA flag and the selected origin plan item between wizard steps.
 */
namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesTraspasoExternoOrigenViewModelArgs : BaseViewModelArgs
    {
        public bool IsPPA { get; set; }

        public PlanesPensionesTraspasoExternoItemViewModel PlanPensionesOrigenSeleccionado { get; set; }
    }
}
