/*
 * Returns an operation receipt as raw bytes with a file name, plus the base response fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetJustificanteOperacionTarjetaResponse : BaseApiResponse
    {
        public string NombreJustificante { get; set; }
        public byte[] Justificante { get; set; }
    }
}
