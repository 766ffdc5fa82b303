/*
 * Account list contract that returns the selected CuentaManagerModel or a serialized string, and
 * navigates to the selection.
 */
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    public interface ICuentasListViewModel
    {
        CuentaManagerModel GetCurrentSelectedProductoCuentaViewModel();
        string GetSerializedCurrentSelectedProductoViewModel();
        void NavigateToSelectedProductoViewModel();
    }
}
