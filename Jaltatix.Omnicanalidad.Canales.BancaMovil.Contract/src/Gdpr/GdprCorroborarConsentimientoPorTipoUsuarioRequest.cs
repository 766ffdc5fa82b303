/*
 * Sends the four clause states with a nullable user type, so the type may be left out.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class GdprCorroborarConsentimientoPorTipoUsuarioRequest
    {
        public Clausulas Clausulas { get; set; }
        public TipoUsuarioGdpr? TipoUsuario { get; set; }
    }
}
