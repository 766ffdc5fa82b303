/*
 * Response listing products in a minimal form, each holding only a number and a product class.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class ProductosSimpleResponse
    {
        public IEnumerable<ProductoSimple> Productos { get; set; }
    }

    public class ProductoSimple
    {
        public string Numero { get; set; }
        public string ClaseProducto { get; set; }
    }
}
