/*
 * Returns a periodic-transfer receipt as a file name and raw bytes, over BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class GetJustificantePeriodicaResponse : BaseApiResponse
    {
        public string Nombre { get; set; }
        public byte[] Justificante { get; set; }
    }
}
