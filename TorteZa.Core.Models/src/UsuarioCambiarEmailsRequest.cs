using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class UsuarioCambiarEmailsRequest
    {
        public List<Email> EmailsEliminar { get; set; }
        public List<EmailModificar> EmailsModificar { get; set; }
        public List<Email> EmailsNuevos { get; set; }
    }
}
