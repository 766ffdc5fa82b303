/*
 * Returns the operation identifier and signing URL, along with an error flag and a message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public class IniciarFirmaDocumentoResponse
    {
        public string IdOperacion { get; set; }
        public string UrlFirma { get; set; }
        public bool Error { get; set; }
        public string Mensaje { get; set; }
    }
}
