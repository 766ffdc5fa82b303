/*
 * Declares two parameterless asynchronous product queries: the available operations as links, and
 * the bank's product listing.
 */
using TorteZa.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers;

public interface IMisProductosManager
{
        Task<IEnumerable<Enlace>> GetOperaciones();

        /// <summary>
        /// Get Productos Jaltatix
        /// </summary>
        /// <returns>MisProductosProductosJaltatixListado</returns>
        Task<MisProductosProductosJaltatixListado> ObtenerProductosJaltatix();
}
