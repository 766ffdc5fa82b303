/*
 * Opposition marks 0-2, then NO_MARCAR 3 to MARCA_BLOQUEADA 5; SiPuede aliases 0.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public enum GdprMarcaOposicionEnum
    {
        NoSeOponeAEnvios = 0,
        SeOponeAEnvios = 1,
        NoTieneGDPRModificado = 2,
        NO_MARCAR,
        CHECK_Y_BLOQUEADO,
        MARCA_BLOQUEADA,
        SiPuede = NoSeOponeAEnvios
    }
}
