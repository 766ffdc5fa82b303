/*
 * Declares terms lookups; only the TipoTerminos overload of GetUltimaVersionTerminos returns a
 * value, synchronously.
 */
using TorteZa.Core.Models;
using System.Threading.Tasks;

namespace TorteZa.Core.Managers
{
    public interface IConfigManager
    {
        Task GetUltimaVersionTerminos();

        string GetUltimaVersionTerminos(TipoTerminos tipoTerminos);

        Task<string> GetTerminosFinanzas();
    }
}
