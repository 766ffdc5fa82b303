/*
 * Targets an operation through IdOperacionCecaPadre rather than IdOperacionCeca, and adds
 * MovilUsuario to the session and user name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos
{
    public class IniciarCancelarPagoSuscripcionRequest
    {
        public string NombreUsuario { get; set; }
        public string SessionIdCeca { get; set; }
        public string IdOperacionCecaPadre { get; set; }
        public string MovilUsuario { get; set; }
    }
}
