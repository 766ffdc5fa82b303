/*
 * Input for evaluating an alta or change, keyed by payer IBAN and phone, with EsAlta telling
 * which.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class EvaluarAltaCambioDispRequest 
    {
        public string IbanOrdenante { get; set; }
        public string Telefono { get; set; }
        public string Cabeceras { get; set; }
        public bool EsAlta { get; set; }

    }
}
