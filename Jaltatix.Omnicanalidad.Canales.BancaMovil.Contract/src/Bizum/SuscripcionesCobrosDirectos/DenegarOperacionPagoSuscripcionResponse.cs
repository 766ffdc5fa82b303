/*
 * Declares no members beyond those of BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos
{
    public class DenegarOperacionPagoSuscripcionResponse : BaseApiResponse
    {       
    }
}
