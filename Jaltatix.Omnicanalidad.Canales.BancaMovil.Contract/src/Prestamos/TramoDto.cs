/*
 * One pricing tranche: product key and extension, a decimal amount range, an int duration range,
 * rates and commissions. ComisionReclamacion is a sequence of amount-ranged entries, so one
 * tranche can carry several reclamation commissions.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class TramoDto
    {
        public string ClaveProducto { get; set; }
        public string AmpliacionClaveProducto { get; set; }
        public decimal ImporteDesde { get; set; }
        public decimal ImporteHasta { get; set; }
        public int DuracionMinima { get; set; }
        public int DuracionMaxima { get; set; }
        public decimal TipoInteres { get; set; }
        public decimal TipoInteresDemora { get; set; }
        public decimal ComisionApertura { get; set; }
        public decimal ComisionAmortizacion { get; set; }
        public decimal ComisionCancelacion { get; set; }
        public System.Collections.Generic.IEnumerable<ComisionReclamacionDto> ComisionReclamacion { get; set; }
        
    }
}
