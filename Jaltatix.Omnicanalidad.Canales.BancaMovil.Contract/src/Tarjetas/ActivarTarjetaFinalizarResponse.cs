/*
 * Carries the result of finishing a card activation: a PIN string, a reference, an error flag and
 * an error message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class ActivarTarjetaFinalizarResponse : IBaseFriendlyApiResponse
    {
        public string Pin { get; set; }
        public string Referencia { get; set; }
        public bool Error { get; set; }
        public string ErrorMessage { get; set; }
    }
}
