/*
 * Carries the chosen account, the chosen plan and the validated amount to the detail screen; it
 * can be set only within the assembly.
 */
namespace TorteZa.Core.ViewModels
{
    public class AportacionExtraordinariaPlanPensionesItemViewModel : ParcialBaseViewModel
    {
        public CuentasPlanPensionesItemViewModel CuentasPlanPensionesSeleccionada { get; internal set; }
        public PlanPensionesItemViewModel PlanPensionesSeleccionado { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
    }
}
