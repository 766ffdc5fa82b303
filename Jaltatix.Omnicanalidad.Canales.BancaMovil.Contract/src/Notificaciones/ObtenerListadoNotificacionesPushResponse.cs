/*
 * Returns the push notifications as NotificacionPush items alongside the BaseApiResponse members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    using System.Collections.Generic;

    public class ObtenerListadoNotificacionesPushResponse : BaseApiResponse
    {
        /// <summary>Gets or sets the notificaciones.</summary>
        public IEnumerable<NotificacionPush> Notificaciones { get; set; }
    }
}
