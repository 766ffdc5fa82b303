/*
 * Adds no members; its whole content is inherited from BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    public class OnboardingEnvioDatosClienteResponse : BaseApiResponse
    {
    }
}
