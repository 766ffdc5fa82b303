/*
 * Request carrying the category list to save, each category with its Orden and its products.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models;

public class ProductosOrdenProductosGuardarRequest
{
    public List<CategoriaProductoSimple> Categorias { get; set; }

    public ProductosOrdenProductosGuardarRequest()
    {
    }
}
