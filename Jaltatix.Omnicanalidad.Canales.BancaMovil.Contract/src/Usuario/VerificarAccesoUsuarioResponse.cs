/*
 * Reports whether the access key and signing key are blocked and whether a session may start.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class VerificarAccesoUsuarioResponse : BaseApiResponse
    {
        public bool ClaveAccesoBloqueado { get; set; }
        public bool ClaveFirmaBloqueada { get; set; }
        public bool PuedeIniciarSesion { get; set; }
    }
}
