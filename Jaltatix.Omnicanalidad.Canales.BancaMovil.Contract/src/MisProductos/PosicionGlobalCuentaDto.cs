/*
 * Common shape of a product in the global position: name, number, balance, authorisations, limit,
 * account class and subclass.
 */
using System.Collections;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class PosicionGlobalCuentaDto
    {
        public string NombreProducto { get; set; }

        public string Numero { get; set; }

        public decimal Saldo { get; set; }

        public string NumeroAutorizaciones { get; set; }

        public decimal Limite { get; set; }

        public string ClaseCuenta { get; set; }

        public string SubClaseCuenta { get; set; }

        public bool SinInformacionSaldo { get; set; }

        /// <summary>
        /// Nested positions of the same type, so a product can hold a tree of sub-products of any
        /// depth.
        /// </summary>
        public IList<PosicionGlobalCuentaDto> SubProductos { get; set; }
    }
}
