/*
 * Returns the contracting receipt as raw bytes with its file name, over BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class ObtenerJustificanteContratacionTarjetaResponse : BaseApiResponse
    {
        public string NombreDocumento { get; set; }
        public byte[] Documento { get; set; }
    }
}
