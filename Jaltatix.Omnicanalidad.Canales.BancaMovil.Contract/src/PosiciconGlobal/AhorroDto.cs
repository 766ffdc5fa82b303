/*
 * Savings section of the global position, splitting PosicionGlobalCuentaDto items into savings
 * accounts and deposits.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PosiciconGlobal
{
    public class AhorroDto
    {
        public IList<MisProductos.PosicionGlobalCuentaDto> CuentasAhorro { get; set; }
        public IList<MisProductos.PosicionGlobalCuentaDto> Depositos { get; set; }
    }
}
