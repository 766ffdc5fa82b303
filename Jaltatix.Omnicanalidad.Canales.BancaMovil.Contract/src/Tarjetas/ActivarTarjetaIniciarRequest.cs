/*
 * Carries the creator name and the CVV string used to start a card activation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class ActivarTarjetaIniciarRequest
    {
        public string NombreCreador { get; set; }
        public string Cvv { get; set; }
    }
}
