/*
 * Groups the Liquidacion entries of one tranche or of the total in DetalleLiquidacionDto.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    using System.Collections.Generic;

    public partial class LiquidacionDto
    {
        public IEnumerable<Liquidacion> Liquidaciones { get; set; }
    }
    
}
