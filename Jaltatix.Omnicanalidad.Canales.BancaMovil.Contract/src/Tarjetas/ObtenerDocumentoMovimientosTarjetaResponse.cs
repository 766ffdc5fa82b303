/*
 * Returns a movements document as raw bytes with its file name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class ObtenerDocumentoMovimientosTarjetaResponse : BaseApiResponse
    {
        public byte[] Documento { get; set; }
        public string NombreDocumento { get; set; }
    }
}
