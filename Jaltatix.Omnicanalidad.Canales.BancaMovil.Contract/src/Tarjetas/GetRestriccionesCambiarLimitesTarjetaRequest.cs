/*
 * Empty request for limit-change restrictions; it carries no fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetRestriccionesCambiarLimitesTarjetaRequest
    {
    }
}
