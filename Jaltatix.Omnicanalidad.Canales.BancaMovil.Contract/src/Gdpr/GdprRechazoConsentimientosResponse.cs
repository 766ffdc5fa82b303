/*
 * Empty response type, so the call returns no fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class GdprRechazoConsentimientosResponse
    {
    }
}
