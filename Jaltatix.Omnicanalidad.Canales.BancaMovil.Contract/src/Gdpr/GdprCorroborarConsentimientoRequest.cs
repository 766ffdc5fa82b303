/*
 * Empty request type, so the call carries no input fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class GdprCorroborarConsentimientoRequest
    {
    }
}
