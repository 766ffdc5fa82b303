/*
 * Input for evaluating a Bizum operation by amount, payer IBAN, phone and headers. EsSolicitud
 * flags a solicitud.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class EvaluarBizumRequest 
    {
        public decimal Importe { get; set; }
        public string IbanOrdenante { get; set; }
        public string Telefono { get; set; }
        public string Cabeceras { get; set; }
        public bool EsSolicitud { get; set; }
    }
}
