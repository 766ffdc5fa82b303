using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A product of the customer as the product carousels show it.
    /// </summary>
    public class ProductViewModel : ParcialBaseViewModel
    {
        public TipoProducto Tipo { get; set; }

        public Producto Product { get; set; }
    }
}
