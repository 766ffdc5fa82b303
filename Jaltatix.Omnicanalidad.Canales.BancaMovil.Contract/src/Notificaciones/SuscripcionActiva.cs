namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    using System;

    /// <summary>
    /// SuscripcionActiva DTO
    /// </summary>
    public class SuscripcionActiva
    {
        /// <summary>
        /// Modelos los datos del evento de notificaciones
        /// </summary>
        public TipoEventoNotificaciones TipoNotificacion { get; set; }

        /// <summary>
        /// Modelos el Device de la suscripción
        /// </summary>
        public string AplicacionOrigen { get; set; }

        /// <summary>
        /// Modelos la fecha de la suscripción
        /// </summary>
        public DateTime FechaSuscripcion { get; set; }

        /// <summary>
        /// Modeloa el metadata de la notificación
        /// </summary>
        public string Metadata { get; set; }
    }
}
