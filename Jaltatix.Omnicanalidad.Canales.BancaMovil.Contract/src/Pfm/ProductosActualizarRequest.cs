/*
 * Request that sends the PFM products to update as a List. Nothing initializes the list, so it is
 * null unless it is set.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;
    
    public class ProductosActualizarRequest
    {
        /// <summary>
        /// Productos a actualizar.
        /// </summary>
        public List<PfmProducto> Productos { get; set; }
    }
}
