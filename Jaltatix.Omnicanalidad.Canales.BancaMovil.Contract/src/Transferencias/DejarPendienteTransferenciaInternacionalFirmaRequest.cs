/*
 * Request to leave an international transfer pending signature. It is the generic start request
 * over OperacionTransferenciaInternacional, plus the commission option, country code, exchange
 * insurance, international transfer type and BIC, all held as strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class DejarPendienteTransferenciaInternacionalFirmaRequest : IniciarTransferenciaBaseRequest<OperacionTransferenciaInternacional>
    {
        public string ComisionInternacional { get; set; }
        public string CodigoPais { get; set; }

        public string SeguroCambio { get; set; }

        public string TipoTransferenciaInternacional { get; set; }
        public string Bic { get; set; }
    }
}
