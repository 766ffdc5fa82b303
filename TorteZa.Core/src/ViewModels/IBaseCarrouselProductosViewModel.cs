/*
 * Contract for a product carousel built on the operations contract. It holds the ProductViewModel
 * list, the selected index, the applied filters and a general loading flag. It also exposes
 * commands and async methods for reacting to a change of selected product and navigating to it.
 */
using System.Collections.ObjectModel;
using TorteZa.Core.Models;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public interface IBaseCarrouselProductosViewModel : 
        IBaseOperativesViewModel
    {
        ObservableCollection<CuentasFiltroItemViewModel> AppliedFilters { get; set; }
        bool IsLoadingGeneral { get; set; }
        IMvxAsyncCommand<ProductViewModel> NavigateToSelectedProductoCommand { get; }
        List<ProductViewModel> ProductosCarrousel { get; set; }
        int ProductoSelectedIndex { get; set; }
        IMvxCommand SelectedProductoChangedCommand { get; }

        Task NavigateToSelectedProductoViewModel();
        Task SelectedProductoChangedExecute(ProductViewModel pro);
    }

}
