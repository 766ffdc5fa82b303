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

        /// <summary>An investment fund, under either of the names TipoProducto gives funds.</summary>
        public bool IsFondoInversion => Tipo == TipoProducto.FONDODEINVERSION || Tipo == TipoProducto.FondoInversion;

        /// <summary>A pension plan, under either of the names TipoProducto gives pension plans.</summary>
        public bool IsPlanPension => Tipo == TipoProducto.PLANDEPENSIONES || Tipo == TipoProducto.PlanPensiones;
    }
}
