/*
 * Supplies the product-contracting sections already shaped as view models, not contract responses,
 * through one asynchronous call.
 */
using TorteZa.Core.ViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IContratacionProductosManager
    {
        Task<IEnumerable<ContratarProductoSeccionViewModel>> ObtenerSeccionesContratacionProductos();
    }
}
