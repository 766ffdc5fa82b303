/*
 * Movement filter 1-3; casting from TipoMovimientoCuenta does not keep the meaning, because Abono
 * 0 is unnamed here.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public enum TipoMovimientoDocumentoCuenta
    {
        Todos = 1,
        Abono = 2,
        Cargo = 3
    }
}
