/*
 * Returns the recipient's transfer receipt as a file name and raw bytes, together with the
 * BaseApiResponse fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ConsultaJustificanteDestinatarioTransferenciaResponse : BaseApiResponse
    {
        public string Nombre { get; set; }

        public byte[] JustificanteDestinatario { get; set; }        
    }
}
