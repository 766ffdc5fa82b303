/*
 * Starts a limit change. Each of the three limits is nullable, so a request can leave any of them
 * unset, and it also carries the creator name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class CambiarLimitesIniciarRequest
    {
        public decimal? LimiteCredito { get; set; }
        public decimal? LimiteDiarioCompras { get; set; }
        public decimal? LimiteDiarioCajero { get; set; }
        public string NombreCreador { get; set; }
    }
}
