/*
 * Address search by free text or by a map position, each in a general and a national variant,
 * returning lists of LocationSearchResult.
 */
using TorteZa.Core.Models;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace TorteZa.Core.Services
{
    public interface ILocationSuggestionService
    {
        Task<List<LocationSearchResult>> SearchAddress(string query);

        Task<List<LocationSearchResult>> SearchAddress(MapaPosicion posicion);

        Task<List<LocationSearchResult>> SearchAddressNational(string searchtext);

        Task<List<LocationSearchResult>> SearchAddressNational(MapaPosicion posicion);
    }
}
