/*
 * Start response for a SEPA transfer; it adds nothing to IniciarOperacionResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class TransferenciaSepaIniciarResponse : IniciarOperacionResponse
    {
    }
}
