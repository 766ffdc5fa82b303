/*
 * Checks whether location services are available and gets the current position.
 */
using System.Threading.Tasks;

using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    public interface IGeolocatorService
    {
        Task<bool> LocationServiceAvailable();
        Task<MapaPosicion> GetCurrentLocationAsync();
    }
}
