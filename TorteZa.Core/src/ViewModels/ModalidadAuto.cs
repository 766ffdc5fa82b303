/*
 * Holds the pricing details of one car insurance coverage option: its code and names, the premium
 * split into a first payment and later payments, the tax and surcharge amounts for the first
 * payment and overall, the deductible and the list of coverages.
 */
namespace TorteZa.Core.ViewModels
{
  using System.Collections.Generic;

  /// <summary>
  /// Plain auto-properties with no change notification, unlike the view models around it, so it
  /// serves as a data holder rather than a binding target.
  /// </summary>
  public class ModalidadAuto
  {
    public int Codigo { get; set; }
    public string Nombre { get; set; }
    public string NombreCorto { get; set; }
    /// <summary>
    /// A string rather than a bool, so its accepted values are whatever the producer of this data
    /// supplies.
    /// </summary>
    public string Contratable { get; set; }
    public bool HayFraccionamiento { get; set; }
    public double PrimerPago { get; set; }
    public double RestoPagos { get; set; }
    public double PrimaAnual { get; set; }
    public double PrimaTotalNeta { get; set; }
    public double PrimaNetaPrimerPago { get; set; }
    public double ImpuestoConsorcioPrimerPago { get; set; }
    public double ImpuestoConsorcioTotal { get; set; }
    public double ImpuestoIPSPrimerPago { get; set; }
    public double ImpuestoIPSTotal { get; set; }
    public double ImpuestoOtrosPrimerPago1 { get; set; }
    public double ImpuestoOtrosTotal1 { get; set; }
    public double ImpuestoOtrosPrimerPago2 { get; set; }
    public double ImpuestoOtrosTotal2 { get; set; }
    public double RecargoFraccionamientoPrimerPago { get; set; }
    public double RecargoFraccionamientoTotal { get; set; }
    public double PrimaTotal { get; set; }
    public int Franquicia { get; set; }
    public string CargoAbono { get; set; }
    public int NumeroPagosRestantes { get; set; }
    /// <summary>
    /// Starts null until assigned, so readers must check it before enumerating.
    /// </summary>
    public IEnumerable<string> Coberturas { get; set; }
  }
}
