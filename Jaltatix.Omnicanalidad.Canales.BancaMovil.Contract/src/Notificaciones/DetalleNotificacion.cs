/*
 * Groups a notification id with its list of Suscripcion entries, each holding limits.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public class DetalleNotificacion
    {
        public string Id { get; set; }
        public List<Suscripcion> Suscripciones { get; set; }
    }
}
