/*
 * Carries one integer sector id, used to ask for its sub-sectors.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    public class OnboardingDtoMaestrosSubSectorActividadRequest
    {
        public int IdSector { get; set; }
    }
}
