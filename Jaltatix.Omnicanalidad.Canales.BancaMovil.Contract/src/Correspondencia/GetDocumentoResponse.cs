/*
 * Response holding the document as a single string value.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class GetDocumentoResponse
    {
        public string Documento { get; set; }
    }
}
