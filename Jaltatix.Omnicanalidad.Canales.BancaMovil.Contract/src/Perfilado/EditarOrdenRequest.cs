namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System.Collections.Generic;

    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion de actualización de orden.
    /// </summary>
    public class EditarOrdenRequest
    {
        /// <summary>
        /// New order for each product, matched by ClaseCuenta and Numero.
        /// </summary>
        public IEnumerable<ProductoOrden> OrdenProductos { get; set; }
    }
}
