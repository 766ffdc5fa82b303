namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public enum PMTipoMovimientoCuenta
    {
        TODOS = 0,
        ABONO = 1,
        CARGO = 2,
        ADEUDO = CARGO,
        Financiero
    }
}
