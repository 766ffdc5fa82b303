/*
 * Start response for credit-card-to-account transfers; it adds nothing to
 * IniciarOperacionResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos
{
    public class IniciarOperacionTarjetaCreditoToCuentaResponse : IniciarOperacionResponse
    {
    }
}
