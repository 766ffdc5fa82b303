/*
 * Start response that adds nothing to the base start-operation response.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public class IniciarOperacionMultifirmasResponse : IniciarOperacionResponse
    {
    }
}
