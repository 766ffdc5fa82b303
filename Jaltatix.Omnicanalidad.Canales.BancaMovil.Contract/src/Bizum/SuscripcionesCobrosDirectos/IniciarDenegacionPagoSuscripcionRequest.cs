/*
 * Same members as IniciarAprobacionPagoSuscripcionRequest and
 * DenegarOperacionPagoSuscripcionRequest: session, operation identifier and user name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos
{
    public class IniciarDenegacionPagoSuscripcionRequest
    {
        public string SessionIdCeca { get; set; }
        public string IdOperacionCeca { get; set; }
        public string NombreUsuario { get; set; }
    }
}
