/*
 * Request carrying only IdProceso, the process whose SMS is requested.
 */
namespace TorteZa.Core.Models
{
    public class OnBoardingIbdNuevoProcesoSolicitarSmsRequest
    {
        public string IdProceso { get; set; }
    }
}
