/*
 * Returns a document as raw bytes with its file name, on top of BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public class ObtenerJustificanteAceptacionConsentimientoBizumIDResponse : BaseApiResponse
    {
        public string NombreDocumento { get; set; }
        public byte[] Justificante { get; set; }
    }
}
