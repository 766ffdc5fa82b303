/*
 * Product list contract that returns the selected TarjetaManagerModel or a serialized string, and
 * navigates to the selection.
 */
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    public interface IProductoListViewModel
    {
        TarjetaManagerModel GetCurrentSelectedProductoViewModel();
        string GetSerializedCurrentSelectedProductoViewModel();
        void NavigateToSelectedProductoViewModel();
    }
}
