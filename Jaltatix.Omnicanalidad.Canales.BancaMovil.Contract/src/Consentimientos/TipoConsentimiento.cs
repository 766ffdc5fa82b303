/*
 * Two consent kinds, 0 and 1, each with an alias name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos
{
    public enum TipoConsentimiento
    {
        TGSS = 0,
        Normal = TGSS,
        TalvotixVida = 1,
        SegundaConsulta = TalvotixVida
    }
}
