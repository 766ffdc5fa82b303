/*
 * Request to block a card, giving an enum reason and the creator's name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class BloquearTarjetaRequest
    {
        public TipoMotivoBloqueoTarjeta Motivo { get; set; }
        public string NombreCreador { get; set; }
    }
}
