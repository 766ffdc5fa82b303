/*
 * Returns a CVV lookup receipt as a file name and raw bytes, together with the BaseApiResponse
 * fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetJustificanteConsultarCvvTarjetaResponse : BaseApiResponse
    {
        public string Nombre { get; set; }
        public byte[] Justificante { get; set; }
    }
}
