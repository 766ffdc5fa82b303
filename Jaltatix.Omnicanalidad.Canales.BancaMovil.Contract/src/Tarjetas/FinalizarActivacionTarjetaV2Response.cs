/*
 * Result of finishing a V2 card activation: a PIN, a reference, an error flag and its message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class FinalizarActivacionTarjetaV2Response
    {
        public string Pin { get; set; }
        public string Referencia { get; set; }
        public bool Error { get; set; }
        public string ErrorMessage { get; set; }
    }
}
