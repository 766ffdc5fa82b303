/*
 * Returns the NuevoPaquetePromocional resource as a single string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD
{
    public class GetOnboardingRecursosResponse
    {
        public string NuevoPaquetePromocional { get; set; }
    }
}
