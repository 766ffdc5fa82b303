/*
 * Request identifying a device by its string id for an onboarding query.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ControlDispositivos
{
    public class GetEstadoOnboardingControlDispositivosRequest
    {
        public string IdDispositivo { get; set; }
    }
}
