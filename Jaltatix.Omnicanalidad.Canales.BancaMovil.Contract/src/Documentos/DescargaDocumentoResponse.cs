/*
 * Returns a downloaded document's name and raw bytes, plus an error message field.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public class DescargaDocumentoResponse: BaseApiResponse
    {
        public string Nombre { get; set; }
        public byte[] Documento { get; set; }
        public string MessageError { get; set; }
    }
}
