namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public enum PMTipoMovimientoCuenta
    {
        TODOS = 0,
        ABONO = 1,
        Abono = ABONO,
        CARGO = 2,
        ADEUDO = CARGO,
        /// <summary>
        /// Financiero follows ADEUDO, which equals CARGO 2, so Financiero is 3.
        /// </summary>
        Financiero
    }
}
