/*
 * Records one notification event for a device: its model, token and id, the event type and the
 * Nici.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public class EventoNotificacion
    {
        public string ModeloDispositivo { get; set; }
        public string Token { get; set; }
        public TipoEventoNotificaciones Evento { get; set; }
        public string Nici { get; set; }
        public string IdDispositivo { get; set; }
    }
}
