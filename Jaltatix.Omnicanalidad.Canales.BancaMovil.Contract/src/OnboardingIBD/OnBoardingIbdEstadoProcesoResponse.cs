/*
 * Wraps the OnBoardingIbdEstado describing the process's current state.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD
{
    public class OnBoardingIbdEstadoProcesoResponse
    {
        
        public OnBoardingIbdEstado InfoEstado { get; set; }
    }
}
