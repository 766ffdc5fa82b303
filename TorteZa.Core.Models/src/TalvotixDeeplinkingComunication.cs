/*
 * Data passed in a deep link: ticket, target view, user type and code, contract in progress,
 * specialist flag, timestamp, hash, identity and session tokens, cookies and a free data string.
 */
using System;

namespace TorteZa.Core.Models
{
    public class TalvotixDeeplinkingComunication
    {
        public string Ticket { get; set; }
        public string Nombre { get; set; }
        public TalvotixDeepLinkingView View { get; set; }
        public TipoUsuario TipoUsuario { get; set; }
        public string CodigoUsuario { get; set; }
        public string ContratoEnCurso { get; set; }
        public bool EsEspecialista { get; set; }
        /// <summary>
        /// TimeStamp is a string, not a DateTime, so its format depends on whoever fills it.
        /// </summary>
        public string TimeStamp { get; set; }
        public string HashCode { get; set; }
        public string TokenIdentity { get; set; }
        public string SessionToken { get; set; }
        public string CookiesIdentity { get; set; }
        public string Data { get; set; }
    }
}
