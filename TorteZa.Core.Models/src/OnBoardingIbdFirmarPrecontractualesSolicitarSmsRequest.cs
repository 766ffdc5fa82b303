/*
 * Request carrying only IdProceso, the process whose precontractual SMS is requested.
 */
namespace TorteZa.Core.Models
{
    public class OnBoardingIbdFirmarPrecontractualesSolicitarSmsRequest
    {
        public string IdProceso { get; set; }
    }
}
