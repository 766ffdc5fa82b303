/*
 * Reports a card's Ine document situation. It holds a text indicator, a contract reference, and
 * separate nullable TipoSituacionDocumentoIne states for the payment-mode change and for
 * activation. It also has a nullable model sign-up flag and the product for that sign-up.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetInfoDocumentoIneTarjetaResponse
    {
        public string IndicadorINE { get; set; }
        public string ReferenciaContrato { get; set; }
        public TipoSituacionDocumentoIne? INECambioModalidaPago { get; set; }
        public bool? INEAltaModelo { get; set; }
        public string INEProductoAltaModelo { get; set; }
        public TipoSituacionDocumentoIne? INEActivacion { get; set; }
    }
}
