/*
 * Groups financing positions by product kind, from multiproducts and guarantees through discount
 * lines, confirming, factoring, leasing and renting to loans, ReciboEstable and others.
 */
using System.Collections;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class FinanciacionDto
    {
        public IEnumerable<PosicionGlobalCuentaDto> Multiproductos { get; set; }

        public IEnumerable<PosicionGlobalCuentaDto> Avales { get; set; }

        public IEnumerable<PosicionGlobalCuentaDto> LineasDescuento { get; set; }

        public IEnumerable<PosicionGlobalCuentaDto> Confirming { get; set; }

        public IEnumerable<PosicionGlobalCuentaDto> Factoring { get; set; }

        public IEnumerable<PosicionGlobalCuentaDto> Leasing { get; set; }

        public IEnumerable<PosicionGlobalCuentaDto> Renting { get; set; }

        /// <summary>
        /// Loans are the only group here to use the loan subtype, which adds the loan type and
        /// whether it is a car loan; every other group holds base positions.
        /// </summary>
        public IEnumerable<PosicionGlobalPrestamoCuentaDto> Prestamos { get; set; }

        public IEnumerable<PosicionGlobalCuentaDto> ReciboEstable { get; set; }

        public IEnumerable<PosicionGlobalCuentaDto> Otros { get; set; }
    }
}
