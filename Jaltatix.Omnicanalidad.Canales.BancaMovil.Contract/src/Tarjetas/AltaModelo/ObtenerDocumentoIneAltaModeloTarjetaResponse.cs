/*
 * Returns the INE document as raw bytes with its file name, over BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo
{
    public class ObtenerDocumentoIneAltaModeloTarjetaResponse : BaseApiResponse
    {
        public string NombreDocumento { get; set; }
        public byte[] Documento { get; set; }
    }
}
