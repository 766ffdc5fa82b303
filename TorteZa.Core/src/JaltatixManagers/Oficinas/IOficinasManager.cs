/*
 * Contract for locating offices. It can fetch offices inside a map area or nearest to a
 * latitude/longitude pair, each filtered by TipoFiltroLocalizacionOficinas with Predeterminado as
 * the default. It can also obtain a current MapaPosicion, with an optional polling value that
 * defaults to -1.
 */
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Oficinas
{
    public interface IOficinasManager
    {
        Task<List<Core.Models.Oficina>> GetOficinasPorArea(MapaPosicion location, TipoFiltroLocalizacionOficinas tipoFiltro = TipoFiltroLocalizacionOficinas.Predeterminado);
        Task<IEnumerable<Core.Models.Oficina>> GetOficinasMasCercanas(double latitud, double longitud, TipoFiltroLocalizacionOficinas tipoFiltro = TipoFiltroLocalizacionOficinas.Predeterminado);
        Task<MapaPosicion> GetPosition(int polling = -1);
    }
}
