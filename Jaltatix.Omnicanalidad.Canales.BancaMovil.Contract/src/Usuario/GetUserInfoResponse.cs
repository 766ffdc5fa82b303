/*
 * Describes a user through several identifiers (Nici, NiciOfuscadoRva, Clalf, Login, Nip, Nif)
 * plus the login kind.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GetUserInfoResponse
    {
        public string Nici { get; set; }
        
        public string NiciOfuscadoRva { get; set; }
        
        public string Clalf { get; set; }
       
        public string Login { get; set; }
        public string LoginType { get; set; }
        public string Nip { get; set; }
        public string Nif { get; set; }

        /// <summary>
        /// Typed login kind, kept alongside the free-text LoginType string.
        /// </summary>
        public TipoDeLogin TipoUsuario { get; set; }

        public bool SoloConsultas { get; set; }
    }
}
