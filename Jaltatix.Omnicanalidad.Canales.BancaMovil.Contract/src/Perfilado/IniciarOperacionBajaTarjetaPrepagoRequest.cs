/*
 * Request that starts removing a prepaid card. The record is chosen by
 * IdRegistroAgendaTarjetaPrepago, an int that reads as 0 when it is not set.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class IniciarOperacionBajaTarjetaPrepagoRequest
    {
        public int IdRegistroAgendaTarjetaPrepago { get; set; }

        // Parámetros para mostrar detalle
        public string Nombre { get; set; }

        public string Alias { get; set; }

        public string NumeroTarjeta { get; set; }
    }
}
