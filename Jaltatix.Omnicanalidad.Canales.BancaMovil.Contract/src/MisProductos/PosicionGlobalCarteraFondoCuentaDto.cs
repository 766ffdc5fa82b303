/*
 * A fund position inside a portfolio, linked to its parent fund by that fund's number.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class PosicionGlobalCarteraFondoCuentaDto : PosicionGlobalCuentaDto
    {
        public PosicionGlobalCarteraFondoCuentaDto()
        {
        }

        /// <summary>
        /// Copies the listed fields from value and sets NumeroFondoPadre. SubProductos is assigned
        /// by reference, so both objects share one list, and a null value throws
        /// NullReferenceException.
        /// </summary>
        public PosicionGlobalCarteraFondoCuentaDto(PosicionGlobalCuentaDto value, string numero)
        {
            NombreProducto = value.NombreProducto;
            Numero = value.Numero;
            NumeroAutorizaciones = value.NumeroAutorizaciones;
            Saldo = value.Saldo;
            ClaseCuenta = value.ClaseCuenta;
            Limite = value.Limite;
            SubProductos = value.SubProductos;
            NumeroFondoPadre = numero;
        }

        public string NumeroFondoPadre { get; set; }
    }
}
