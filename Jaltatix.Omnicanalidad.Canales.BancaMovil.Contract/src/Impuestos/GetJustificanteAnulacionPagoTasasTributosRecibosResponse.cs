/*
 * Returns a cancellation receipt as raw bytes with a file name, on top of BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class GetJustificanteAnulacionPagoTasasTributosRecibosResponse : BaseApiResponse
    {
        public string Nombre { get; set; }
        public byte[] Justificante { get; set; }
    }
}
