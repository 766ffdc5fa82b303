/*
 * Query kinds Consentimiento 0 and Corroboracion 1.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public enum TipoConsultaGdpr
    {
        Consentimiento = 0,
        Corroboracion = 1
    }
}
