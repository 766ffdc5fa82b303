/*
 * BackendResult returning the same CategoriaProductoSimple list shape that the save request sends.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models;

public class ProductosOrdenProductosResponse : BackendResult
{
    public List<CategoriaProductoSimple> Categorias { get; set; }

    public ProductosOrdenProductosResponse()
    {
    }
}
