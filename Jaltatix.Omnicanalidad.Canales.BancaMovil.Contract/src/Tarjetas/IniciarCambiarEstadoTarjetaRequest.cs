/*
 * Starts a card state change by choosing cashpoint, merchant and internet operating modes from
 * TipoOperatoriaTarjeta, with the creator name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class IniciarCambiarEstadoTarjetaRequest
    {
        /// <summary>
        /// Enum properties default to value 0 when omitted, which here means NacionalInternacional
        /// or SinRestricciones.
        /// </summary>
        public TipoOperatoriaTarjeta.TipoOperatoriaCajero OperatoriaCajero { get; set; }
        public TipoOperatoriaTarjeta.TipoOperatoriaComercio OperatoriaComercio { get; set; }
        public TipoOperatoriaTarjeta.TipoOperatoriaInternet OperatoriaInternet { get; set; }
        public string NombreCreador { get; set; }
    }
}
