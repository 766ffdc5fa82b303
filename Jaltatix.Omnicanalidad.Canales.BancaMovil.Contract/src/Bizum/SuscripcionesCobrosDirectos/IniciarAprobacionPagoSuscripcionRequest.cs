/*
 * Same three strings as DenegarOperacionPagoSuscripcionRequest: SessionIdCeca, IdOperacionCeca and
 * NombreUsuario.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos
{
    public class IniciarAprobacionPagoSuscripcionRequest
    {
        public string SessionIdCeca { get; set; }
        public string IdOperacionCeca { get; set; }
        public string NombreUsuario { get; set; }
    }
}
