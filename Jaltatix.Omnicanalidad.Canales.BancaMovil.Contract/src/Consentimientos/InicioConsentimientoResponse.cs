
/*
 * Adds no members to IniciarOperacionResponse, giving consent start its own response type.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos
{
    public class InicioConsentimientoResponse : IniciarOperacionResponse
    {
    }
}
