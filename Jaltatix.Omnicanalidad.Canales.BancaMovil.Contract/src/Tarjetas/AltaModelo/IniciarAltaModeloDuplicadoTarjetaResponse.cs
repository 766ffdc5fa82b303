/*
 * Start response adding nothing to the fields inherited from IniciarOperacionResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo
{
    public class IniciarAltaModeloDuplicadoTarjetaResponse : IniciarOperacionResponse
    {
    }
}
