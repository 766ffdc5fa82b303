using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion
{
    /// <summary>
    /// Group of settlement lines shown for the instalments.
    /// </summary>
    public class LiquidacionesTramoDto
    {
        /// <summary>
        /// Importes a liquidar por tramo
        /// </summary>
        public IEnumerable<LiquidacionTramoDto> Liquidaciones { get; set; }

        /// <summary>
        /// Marks this group as the total block rather than a partial one.
        /// </summary>
        public bool EsTotal { get; set; }
    }
}
