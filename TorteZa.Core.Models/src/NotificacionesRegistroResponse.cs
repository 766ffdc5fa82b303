namespace TorteZa.Core.Models
{
    /// <summary>
    /// Response para la operación de registro de Notificaciones
    /// </summary>
    public class NotificacionesRegistroResponse : BackendResult
    {
        /// <summary>
        /// Identificador de Registro de notificaciones
        /// Se utilizará para realizar las operaciones de Desregistro y similares
        /// </summary>
        public string IdRegistro { get; set; }
    }
}
