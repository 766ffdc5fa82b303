namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Datos del perfilado del bloqueo de notificaciones
    /// </summary>
    public class NotificacionesConfiguracionDto
    {
        /// <summary>
        /// Obtiene o establece el contador del perfilado
        /// </summary>
        public int Count {get;set;}

        /// <summary>
        /// Obtiene o establece la aceptación de condiciones
        /// </summary>
        public bool CondicionesAceptadas { get; set; }
    }
}
