/*
 * Starts a GDPR flow, returning a signing Url, an error flag and a message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class GdprIniciarResponse
    {
        public string UrlFirma { get; set; }
        public bool Error { get; set; }
        public string Mensaje { get; set; }
    }
}
