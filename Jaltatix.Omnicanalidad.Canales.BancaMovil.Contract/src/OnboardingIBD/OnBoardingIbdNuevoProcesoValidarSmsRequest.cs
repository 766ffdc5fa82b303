/*
 * Carries a process id and the SMS code used to validate that process.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD
{
    public class OnBoardingIbdNuevoProcesoValidarSmsRequest
    {
        public string IdProceso { get; set; }
        public string ClaveSMS { get; set; }
    }
}
