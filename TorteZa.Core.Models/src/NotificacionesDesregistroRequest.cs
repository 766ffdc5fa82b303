namespace TorteZa.Core.Models
{
    /// <summary>
    /// Request para la operación Desregistrar de Notificaciones
    /// </summary>
    public class NotificacionesDesregistroRequest
    {
        /// <summary>
        /// IdRegistro del desregistro del cliente
        /// </summary>
        public string IdRegistro { get; set; }
    }
}
