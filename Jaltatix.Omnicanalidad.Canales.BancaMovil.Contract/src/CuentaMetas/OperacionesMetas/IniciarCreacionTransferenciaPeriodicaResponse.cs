/*
 * Start response for creating a periodic transfer; it adds nothing to IniciarOperacionResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarCreacionTransferenciaPeriodicaResponse : IniciarOperacionResponse
    {
    }
}
