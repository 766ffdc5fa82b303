/*
 * Settlement detail: one LiquidacionDto per tranche, one for the total, and an optional settlement
 * id.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class DetalleLiquidacionDto
    {
        public System.Collections.Generic.List<LiquidacionDto> LiquidacionesTramos { get; set; }
        public LiquidacionDto LiquidacionTotal { get; set; } 
        public System.Guid? IdLiquidacion { get; set; }
    }
    
}
