/*
 * Fields sent to start a process: device id, alias, mobile phone, email and NIP, all plain
 * strings.
 */
namespace TorteZa.Core.Models
{
    public class OnBoardingIbdNuevoProcesoRequest
    {
        public string IdDispositivo { get; set; }
        public string Alias { get; set; }
        public string TelefonoMovil { get; set; }
        public string CorreoElectronico { get; set; }
        public string NIP { get; set; }
    }
}
