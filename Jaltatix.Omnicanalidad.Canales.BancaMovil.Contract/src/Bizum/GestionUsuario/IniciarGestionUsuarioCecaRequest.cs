/*
 * Carries a session, a TipoOperacionCeca and the user's aliases, mobile, email, IBAN and other
 * string fields. Every field is an optional string or a possibly null alias sequence, and nothing
 * here enforces which are needed for a given operation type.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario
{
    public class IniciarGestionUsuarioCecaRequest
    {
        public string SessionId { get; set; }
        public TipoOperacionCeca TipoOperacionCeca { get; set; }
        public IEnumerable<AliasUsuarioDto> AliasUsuario { get; set; }
        public string Movil { get; set; }
        public string Email { get; set; }
        public string Iban { get; set; }
        public string CodigoPortabilidad { get; set; }
        public string Pin { get; set; }
        public string Offset { get; set; }
    }
}
