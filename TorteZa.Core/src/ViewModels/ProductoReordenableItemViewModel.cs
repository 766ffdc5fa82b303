using MvvmCross.Commands;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A product row of the reorder screen: the product it moves and the name and number it shows,
    /// with the command that edits its alias.
    /// </summary>
    public class ProductoReordenableItemViewModel
    {
        public ProductoSimple Producto { get; set; }
        public string Nombre { get; set; }
        public string Numero { get; set; }
        public IMvxAsyncCommand<ProductoReordenableItemViewModel> EditarAliasCommand { get; set; }
    }
}
