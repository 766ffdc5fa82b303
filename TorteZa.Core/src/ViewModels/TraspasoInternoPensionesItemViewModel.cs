/*
 * Carries the chosen account, the source and destination plans, the amount and the
 * total-or-partial flag that each transfer screen receives in its arguments.
 */
namespace TorteZa.Core.ViewModels
{
    public class TraspasoInternoPensionesItemViewModel : ParcialBaseViewModel
    {
        public CuentasPlanPensionesItemViewModel CuentasPlanPensionesSeleccionada { get; internal set; }
        public bool TraspasoTotal { get; set; }
        public PlanPensionesItemViewModel PlanPensionesOrigen { get; internal set; }
        public PlanPensionesItemViewModel PlanPensionesDestino { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
    }
}
