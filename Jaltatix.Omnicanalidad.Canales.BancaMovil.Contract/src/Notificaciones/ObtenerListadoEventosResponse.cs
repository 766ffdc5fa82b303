/*
 * Returns the matching notification events as EventoNotificacion items.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public class ObtenerListadoEventosResponse
    {
        public IEnumerable<EventoNotificacion> ListadoEventos { get; set; }
    }
}
