/*
 * Returns a transfer receipt as a file name and raw bytes, together with the BaseApiResponse
 * fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ConsultaJustificanteTransferenciaResponse : BaseApiResponse
    {
        public string Nombre { get; set; }

        public byte[] Justificante { get; set; }
    }
}
