/*
 * Asks for a GDPR receipt by its reference code and a consultation type.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class GdprConsultaJustificanteRequest
    {
        public string CodigoReferencia { get; set; }
        public TipoConsultaGdpr TipoConsulta { get; set; }
    }
}
