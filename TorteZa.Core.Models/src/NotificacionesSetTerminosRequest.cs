namespace TorteZa.Core.Models
{
    /// <summary>
    /// Request para la operación AñadirTerminos de Notificaciones
    /// </summary>
    public class NotificacionesSetTerminosRequest 
    {
        /// <summary>
        /// AcceptTerms
        /// </summary>
        public bool AcceptTerms { get; set; }
    }
}
