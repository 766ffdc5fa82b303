/*
 * Certificate kinds; F2058 follows Saldos (2), so it is 3.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public enum TipoCertificadoEnum
    {
        Titularidad = 1,
        Saldo = 2,
        Saldos = Saldo,
        F2058
    }
}
