/*
 * A loan position that adds the loan type and whether it is a car loan.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class PosicionGlobalPrestamoCuentaDto : PosicionGlobalCuentaDto
    {
        public bool EsPrestamoAuto { get; set; }

        public TipoPrestamo TipoPrestamo { get; set; }
    }
}
