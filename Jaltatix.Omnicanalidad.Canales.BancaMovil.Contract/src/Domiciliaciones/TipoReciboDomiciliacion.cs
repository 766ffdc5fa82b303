/*
 * Receipt direction codes 2-4; Abono and Cargo match the numbers in TipoMovimientoDocumentoCuenta.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public enum TipoReciboDomiciliacion
    {
        Abono = 2,
        Cargo = 3,
        Vacio = 4
    }
}
