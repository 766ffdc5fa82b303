/*
 * Consent states 0-2, where Firmado aliases Aceptado and PendienteVigente aliases Sin_Responder.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos
{
    public enum EstadoConsentimiento
    {
        Aceptado = 0,
        Firmado = Aceptado,
        Rechazado = 1,
        Sin_Responder = 2,
        PendienteVigente = Sin_Responder
    }
}
