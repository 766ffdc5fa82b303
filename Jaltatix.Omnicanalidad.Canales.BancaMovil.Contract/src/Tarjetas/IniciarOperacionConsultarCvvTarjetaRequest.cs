/*
 * Asks to start a CVV lookup for a card number and passes along the creator's name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class IniciarOperacionConsultarCvvTarjetaRequest
    {   
        public string NumeroTarjeta { get; set; }
        public string NombreCreador { get; set; }
    }
}
