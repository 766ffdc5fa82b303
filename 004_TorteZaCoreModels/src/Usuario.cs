using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    /// <summary>
    /// The signed-in user: who they are, the contract in use and the tokens of the session.
    /// </summary>
    public class Usuario
    {
        public string CodigoUsuario { get; set; }
        public int NICI { get; set; }
        public string NIP { get; set; }
        public string ContratoEnCurso { get; set; }
        public string TokenIdentity { get; set; }
        public TipoDeLogin TipoUsuario { get; set; }
        public List<Contrato> Contratos { get; set; }
        public string SessionToken { get; set; }
        public PFMInfo PfmInfo { get; set; }
        public string TokenCyvelin { get; set; }
        public string Ticket { get; set; }
    }
}
