/*
 * Returns a consent receipt as raw bytes in Documento, together with its file name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos
{
    public class JustificanteConsentimientosResponse : BaseApiResponse
    {
        public byte[] Documento { get; set; }
        public string NombreDocumento { get; set; }
    }
}
