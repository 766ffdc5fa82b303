/*
 * Start response for a periodic-transfer setup; it has no members beyond IniciarOperacionResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class IniciarAltaPeriodicaResponse : IniciarOperacionResponse
    {
    }
}
