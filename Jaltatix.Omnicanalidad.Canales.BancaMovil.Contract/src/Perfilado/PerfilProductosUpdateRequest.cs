namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System.Collections.Generic;

    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion para actualizar el perfilado de productos.
    /// </summary>
    public class PerfilProductosUpdateRequest
    {
        /// <summary>
        /// Obtiene o establece la lista de productos a modificar
        /// </summary>
        public List<PerfiladoProducto> Cambios { get; set; }
    }
}
