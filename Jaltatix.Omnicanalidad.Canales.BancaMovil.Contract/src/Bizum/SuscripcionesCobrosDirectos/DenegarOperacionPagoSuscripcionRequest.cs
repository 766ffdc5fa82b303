/*
 * Names an operation by IdOperacionCeca within the session SessionIdCeca, plus NombreUsuario.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos
{

    public class DenegarOperacionPagoSuscripcionRequest
    {
        public string SessionIdCeca { get; set; }
        public string IdOperacionCeca { get; set; }
        public string NombreUsuario { get; set; }
    }
}
