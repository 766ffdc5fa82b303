namespace TorteZa.Core.Models
{
    /// <summary>
    /// Request para la operación SuscribirEvento de Notificaciones
    /// </summary>
    public class NotificacionesSuscribirEventoRequest
    {
        /// <summary>
        /// tipo del evento
        /// de momento <code>NotificacionOperativaDeMas = 69</code>
        /// y <code>NotificacionOperativaDeMenos = 70</code>
        /// </summary>
        public string NotificationTypeInternal { get; set; }

        /// <summary>
        /// Limite superior para la notificación NotificacionOperativaDeMas
        /// </summary>
        public decimal LimitUpper { get; set; }

        /// <summary>
        /// Limite superior para la notificación NotificacionOperativaDeMenos
        /// </summary>
        public decimal LimitLower { get; set; }
    }
}
