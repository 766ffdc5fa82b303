/*
 * Contract for the finances feed. A filter is stored with GuardarFiltro and read back with
 * GetFiltroAplicado, and FeedMovimientos returns the movements report.
 */
using System.Threading.Tasks;

using TorteZa.Core.Managers.Models;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.Managers
{
    public interface IPFMFeedManager
    {
        void Reset();

        FiltroFeedFinanzas GetFiltroAplicado();
        void GuardarFiltro(FiltroFeedFinanzas filtroAplicar);
        Task<FeedMovimientosInformeResponse> FeedMovimientos();
        Task GuardarConfiguracionPerfilFeed();
    }
}
