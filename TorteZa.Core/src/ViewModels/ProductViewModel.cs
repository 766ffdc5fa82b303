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

        /// <summary>An investment fund.</summary>
        public bool IsFondoInversion => Tipo == TipoProducto.FONDODEINVERSION;

        /// <summary>A pension plan.</summary>
        public bool IsPlanPension => Tipo == TipoProducto.PLANDEPENSIONES;
    }
}
