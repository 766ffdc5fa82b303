/*
 * Connection kinds numbered 0 to 4 explicitly; AppMovil and AreaPrivada follow implicitly as 5 and
 * 6.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public enum ConexionType
    {
        REGISTER = 0,
        LOGIN = 1,
        SYNC = 2,
        LOGINSYNC = 3,
        LOGIN_SYNC = 4,
        AppMovil,
        AreaPrivada
    }
}
