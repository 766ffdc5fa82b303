/*
 * Adds nothing to IniciarOperacionResponse, but gives this call its own response type.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class IniciarPagoTasasTributosRecibosResponse : IniciarOperacionResponse
    {
    }
}
