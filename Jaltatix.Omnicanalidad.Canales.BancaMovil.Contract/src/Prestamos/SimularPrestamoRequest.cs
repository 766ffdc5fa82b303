/*
 * Loan simulation input: amount, concept, an int term, rate and commission terms, creator and
 * ordenante names, and the product key with its extension. Its pricing fields mirror TramoDto,
 * except that ComisionReclamacion is a single entry here rather than a sequence.
 */
using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class SimularPrestamoRequest
    {
        public decimal Importe { get; set; }
        public string Concepto { get; set; }
        public int Plazo { get; set; }
        
        public decimal TipoInteres { get; set; }
        public decimal TipoInteresDemora { get; set; }
        public decimal ComisionApertura { get; set; }
        public decimal ComisionAmortizacion { get; set; }
        public decimal ComisionCancelacion { get; set; }
        public ComisionReclamacionDto ComisionReclamacion { get; set; }
        public string NombreCreador { get; set; }
        public string NombreOrdenante { get; set; }

        public string ClaveProducto { get; set; }
        public string AmpliacionClaveProducto { get; set; }
    }
}
