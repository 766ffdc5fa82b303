/*
 * Pairs IdProceso with the SMS key ClaveSMS for validation.
 */
namespace TorteZa.Core.Models
{
    public class OnBoardingIbdNuevoProcesoValidarSmsRequest
    {
        public string IdProceso { get; set; }
        public string ClaveSMS { get; set; }
    }
}
