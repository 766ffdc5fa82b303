/*
 * Declares asynchronous global position queries that return products filtered by type, selected by
 * category flags, or as simplified product items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IPosicionGlobalManager
    {
        /// <summary>
        /// With no arguments, tiposProducto is an empty array, not null.
        /// </summary>
        Task<ProductosPosicionGlobal> ObtenerProductosPorTipo(params string[] tiposProducto);

        Task<ProductosPosicionGlobal> PosicionGlobal(
            bool incluirAhorro,
            bool incluirFinanciacion,
            bool incluirInversion,
            bool incluirSeguros,
            bool ignorarPerfilado = false
        );

        Task<IEnumerable<ProductoSimplificado>> GetProductosSimplificados();
    }
}
