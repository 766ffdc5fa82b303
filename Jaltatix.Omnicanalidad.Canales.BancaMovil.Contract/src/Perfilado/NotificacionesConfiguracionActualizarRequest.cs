namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Request para actualizar el perfilado de las notificaciones
    /// </summary>
    public class NotificacionesConfiguracionActualizarRequest
    {
        /// <summary>
        /// Obtiene o establece el count
        /// </summary>
        public int? Count { get; set; }
    }
}
