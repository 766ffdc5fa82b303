using System.Collections.Generic;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A group of the reorder screen: the category saved with its products' order, its name and
    /// the rows of its products.
    /// </summary>
    public class CategoriaProductosReordenablesViewModel
    {
        public CategoriaProductoSimple Categoria { get; set; }
        public string Nombre { get; set; }
        public List<ProductoReordenableItemViewModel> Productos { get; set; }
    }
}
