/*
 * Start response for a periodic-transfer removal; it has no members beyond
 * IniciarOperacionResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class IniciarBajaPeriodicaResponse : IniciarOperacionResponse
    {
    }
}
