/*
 * Opens a map showing the given branch.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    public interface IMapsService
    {
        void OpenMap(Oficina oficina);
    }
}
