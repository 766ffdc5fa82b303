/*
 * Wraps one OnboardingInfoEstado snapshot alongside the inherited BaseApiResponse members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    public class OnboardingEstadoProcesoResponse : BaseApiResponse
    {
        public OnboardingInfoEstado InfoEstado { get; set; }
    }
}
