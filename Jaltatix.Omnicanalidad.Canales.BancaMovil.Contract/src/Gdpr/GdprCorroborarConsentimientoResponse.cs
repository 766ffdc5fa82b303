/*
 * Adds a receipt reference code to what BaseApiResponse carries.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class GdprCorroborarConsentimientoResponse : BaseApiResponse
    {
        public string CodigoReferenciaJustificante { get; set; }
    }
}
