/*
 * Two account kinds at 3 and 4; 0 has no member.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public enum TipoCuentaGeneral
    {
        CuentaJoven = 3,
        CuentaCorriente = 4
    }
}
