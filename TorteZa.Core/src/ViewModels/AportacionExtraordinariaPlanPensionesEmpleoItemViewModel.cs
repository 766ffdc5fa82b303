/*
 * Carries four references chosen elsewhere: a plan-accounts item, a plan item, an account item and
 * an amount. They can be set only inside this assembly, and changing them raises no
 * property-change notification.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class AportacionExtraordinariaPlanPensionesEmpleoItemViewModel : ParcialBaseViewModel
    {
        public CuentasPlanPensionesEmpleoItemViewModel CuentasPlanPensionesEmpleoSeleccionada { get; internal set; }
        public PlanPensionesEmpleoItemViewModel PlanPensionesEmpleoSeleccionado { get; internal set; }
        public CuentaItemViewModel CuentaSeleccionada { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
    }
}
