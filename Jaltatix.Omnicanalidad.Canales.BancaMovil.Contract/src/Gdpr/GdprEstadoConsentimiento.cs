/*
 * Consent states 0-2; NULO aliases 2, and Denegado and DENEGADO alias NoConsiente at 1.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public enum GdprEstadoConsentimiento
    {
        Consiente = 0,
        NoConsiente = 1,
        NoTieneConsientimiento = 2,
        NULO = NoTieneConsientimiento,
        Denegado = NoConsiente,
        DENEGADO = Denegado,
    }
}
