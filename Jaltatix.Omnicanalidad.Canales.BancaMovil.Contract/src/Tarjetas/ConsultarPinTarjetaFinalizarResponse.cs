/*
 * Response from finishing a PIN query, adding the PIN as a string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class ConsultarPinTarjetaFinalizarResponse : BaseApiResponse
    {
        public string Pin { get; set; }
    }
}
