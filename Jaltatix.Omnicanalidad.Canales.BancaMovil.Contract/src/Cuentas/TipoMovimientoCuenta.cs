/*
 * Movement direction: Abono 0 and Cargo 1, unlike TipoMovimientoDocumentoCuenta, where they are 2
 * and 3.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public enum TipoMovimientoCuenta
    {
        Abono = 0,
        Cargo = 1
    }
}
