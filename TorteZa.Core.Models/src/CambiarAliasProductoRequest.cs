/*
 * Request to rename a product: identifies it by order number, product number and account class,
 * and carries the new alias.
 */
namespace TorteZa.Core.Models
{
    public class CambiarAliasProductoRequest
    {
        public CambiarAliasProductoRequest()
        {

        }

        public int NumeroOrden { get; set; }
        public string NumeroProducto { get; set; }
        public string NuevoAlias { get; set; }

        public string ClaseCuenta { get; set; }
    }
}
