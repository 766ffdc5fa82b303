/*
 * Pairs IdProceso with the SMS key ClaveSms, spelled differently from ClaveSMS elsewhere.
 */
namespace TorteZa.Core.Models
{
    public class OnBoardingIbdFirmarPrecontractualesValidarSmsRequest
    {
        public string IdProceso { get; set; }
        public string ClaveSms { get; set; }
    }
}
