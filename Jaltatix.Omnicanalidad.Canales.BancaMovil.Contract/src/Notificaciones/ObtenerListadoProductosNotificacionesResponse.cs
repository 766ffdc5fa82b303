namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    using System.Collections.Generic;

    /// <summary>
    /// ListadoProductoNotificacionesResponse
    /// </summary>
    public class ObtenerListadoProductosNotificacionesResponse
    {
        /// <summary>
        /// Gets or sets Productos.
        /// </summary>
        public IEnumerable<ProductoNotificaciones> Productos { get; set; }
    }
}
