/*
 * Returns the outcome of finishing a document signature: its signing state plus title and message
 * texts.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public class FinalizarFirmaDocumentoResponse: BaseApiResponse
    {
        public EstadoFirma EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
