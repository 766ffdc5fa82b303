/*
 * Start response for prepaid-to-credit-card transfers; it adds nothing to
 * IniciarOperacionResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToTarjetaCredito
{
    public class IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse : IniciarOperacionResponse
    {
    }
}
