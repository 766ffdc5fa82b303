/*
 * Financing shown on a transfer movement: line account, amount, its tranches and their settlement
 * sets, one of which may be the total.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class LineaFinanciacionMovimientoDto
    {
		public string CuentaLinea58 { get; set; }

		public decimal Importe { get; set; }

		public IEnumerable<TramoFinanciacionDto> Tramos { get; set; }

		public IEnumerable<LiquidacionesTramo> Liquidaciones { get; set; }

	}
}
