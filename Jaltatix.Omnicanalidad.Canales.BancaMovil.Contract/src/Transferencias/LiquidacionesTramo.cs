/*
 * Settlement lines of one tranche; EsTotal marks the set covering the total instead.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class LiquidacionesTramo
    {
		public IEnumerable<LiquidacionTramoDto> Liquidaciones { get; set; }

		public bool EsTotal { get; set; }

	}
}
