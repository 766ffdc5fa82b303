/*
 * Response to starting a fund transfer. It adds no members to IniciarOperacionResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class IniciarTraspasoFondoResponse: IniciarOperacionResponse
    {
    }
}
