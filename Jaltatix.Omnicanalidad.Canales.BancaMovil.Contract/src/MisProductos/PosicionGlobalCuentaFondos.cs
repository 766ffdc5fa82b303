/*
 * A fund position with no fields of its own beyond the base.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class PosicionGlobalCuentaFondos : PosicionGlobalCuentaDto
    {
        public PosicionGlobalCuentaFondos()
        {
        }
    }
}
