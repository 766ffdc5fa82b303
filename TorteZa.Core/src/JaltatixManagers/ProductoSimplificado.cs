/*
 * Pairs a product number with its product class, both as settable strings.
 */
namespace TorteZa.Core.JaltatixManagers
{
    public class ProductoSimplificado
    {
        public string Numero { get; set; }
        public string ClaseProducto { get; set; }
    }
}
