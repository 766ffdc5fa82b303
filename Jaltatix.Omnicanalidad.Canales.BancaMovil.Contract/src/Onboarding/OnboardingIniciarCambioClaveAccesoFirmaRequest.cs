/*
 * Adds nothing to ImpersonationBaseRequest; every field it carries is inherited from that base.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    public class OnboardingIniciarCambioClaveAccesoFirmaRequest : ImpersonationBaseRequest
    {
    }
}
