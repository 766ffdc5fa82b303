/*
 * Start response for a cancellation; it has no members beyond IniciarOperacionResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class AnularTransferenciaIniciarResponse : IniciarOperacionResponse
    {
    }
}
