using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;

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

        public string Nombre { get; set; }
        public string Apellidos { get; set; }
        /// <summary>The name followed by the surnames.</summary>
        public string NombreCompleto => string.Join(" ", new[] { Nombre, Apellidos }.Where(parte => !string.IsNullOrEmpty(parte)));
        public string NombreCorto { get; set; }
        public string NIF { get; set; }
        public string Clalf { get; set; }
        public string RvaOfuscado { get; set; }
        public string Telefono { get; set; }
        public bool TieneTelefono { get; set; }
        public byte[] FotoBytes { get; set; }
        public bool TieneFoto => FotoBytes != null;
        public DateTime FechaUltimoAcceso { get; set; }

        public PerfilUsuario Perfil { get; set; }
        public DatosUsuarioBizum PerfilBizum { get; set; }
        /// <summary>Signed in to the finance service: its login left its session (PfmInfo), which a failed login clears.</summary>
        public bool PfmLogado => PfmInfo != null;

        public string JwtIdentity { get; set; }
        public string RefreshTokenIdentity { get; set; }
        public string CookiesIdentity { get; set; }
        public IEnumerable<Claim> Claims { get; set; }
        public int TokenIdentityExpireInSeconds { get; set; }
        public int TokenPMExpireInSeconds { get; set; }

        public bool CondicionesAceptadas { get; set; }
        public bool ExisteCambioCondiciones { get; set; }
        public bool GDPRRespondido { get; set; }
        public bool AccesoModoIniciacion { get; set; }
        public bool EsMenorFamilia { get; set; }
        public bool SoloConsultaConPlanEmpleo { get; set; }
        public bool AltaIBDMostrado { get; set; }
        public string FirmaMIFID { get; set; }
        public string IdFraude { get; set; }
        public bool FraudePostloginRealizado { get; set; }

        /// <summary>Null until the products of the user have been looked at.</summary>
        public bool? TienePensiones { get; set; }
        public bool? TienePlanesEmpleo { get; set; }
        public bool? TieneCuentaDeFondos { get; set; }
        public bool? TieneValoresContratados { get; set; }

        /// <summary>A particular user, the one kind that may operate with its products.</summary>
        public bool EsUsuarioParticularConPermisosOperacion()
        {
            return TipoUsuario == TipoDeLogin.Particular;
        }
    }
}
