/*
 * Response with one flag saying whether to show the onboarding pop-up; it has no base class.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ControlDispositivos
{
    public class GetEstadoOnboardingControlDispositivosResponse
    {
        public bool MostrarPopUpOnboardingControlDispositivos { get; set; }
    }
}
