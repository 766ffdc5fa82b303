using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class UsuarioConsultaEmailsResponse
    {
        public bool GDPRFirmado { get; set; }
        public List<Email> Emails { get; set; }
    }
}
