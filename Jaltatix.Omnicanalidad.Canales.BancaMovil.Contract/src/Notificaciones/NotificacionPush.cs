namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    using System;

    /// <summary>
    /// A push notification as listed to the user. Fecha is not nullable, so a missing date reads as
    /// DateTime.MinValue.
    /// </summary>
    public class NotificacionPush
    {
        /// <summary>Gets or sets the receiver identifier.</summary>
        public string ReceiverId { get; set; }
        /// <summary>Gets or sets the notification identifier.</summary>
        public Guid NotificationId { get; set; }
        /// <summary>Gets or sets the mensaje.</summary>
        public string Mensaje { get; set; }
        /// <summary>Gets or sets the meta data.</summary>
        public string MetaData { get; set; }
        /// <summary>Gets or sets the titulo.</summary>
        public string Titulo { get; set; }
        /// <summary>
        /// Gets or sets the fecha
        /// </summary>
        public DateTime Fecha { get; set; }
    }
}
