/*
 * Start response for prepaid-to-account transfers; it adds nothing to IniciarOperacionResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToCuenta
{
    public class IniciarOperacionTraspasoTarjetaPrepagoToCuentaResponse : IniciarOperacionResponse
    {
    }
}
