/*
 * A single flag telling whether the promotional code is valid; it is false by default.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    public class OnboardingValidarCodigoPromocionalResponse
    {
        public bool CodValido { get; set; }
    }
}
