/*
 * Asks for general information on one card, given its number as a string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetTarjetaInformacionGeneralRequest
    {
        public string NumeroTarjeta { get; set; }
    }
}
