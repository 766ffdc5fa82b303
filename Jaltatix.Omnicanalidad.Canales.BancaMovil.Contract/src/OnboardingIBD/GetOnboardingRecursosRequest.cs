/*
 * Empty request type; it declares no properties for callers to fill.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD
{
    public class GetOnboardingRecursosRequest
    {
    }
}
