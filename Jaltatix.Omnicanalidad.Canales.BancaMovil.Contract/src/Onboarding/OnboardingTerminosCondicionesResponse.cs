/*
 * Returns the terms and conditions as a single string with no fixed format.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    public class OnboardingTerminosCondicionesResponse
    {
        public string TerminosYCondiciones { get; set; }
    }
}
