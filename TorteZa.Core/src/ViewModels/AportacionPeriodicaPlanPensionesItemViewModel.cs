/*
 * Plain data holder for one periodic pension plan contribution: selected account and plan,
 * contribution type, periodicity, amount, quota percentage and an incremental amount.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;

namespace TorteZa.Core.ViewModels;

public class AportacionPeriodicaPlanPensionesItemViewModel
{
    public CuentasPlanPensionesItemViewModel CuentasPlanPensionesSeleccionada { get; set; }
    public PlanPensionesItemViewModel PlanPensionesSeleccionado { get; set; }
    public AportacionPeriodicaPlanesPensionesAportacionesViewModel TipoAportacion { get; set; }
    public TipoPeriodicidadPlanesEnum Periodicidad { get; set; }
    public AmountViewModel Importe { get; set; }
    public string PorcentajeSobreCuota { get; set; }
    /// <summary>
    /// Only code in this assembly can set it; other callers can read it.
    /// </summary>
    public AmountViewModel ImporteIncremental { get; internal set; }
}
