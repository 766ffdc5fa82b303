/*
 * An employment plan position that adds the plan type to the base.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    public class PosicionGlobalPlanEmpleoCuentaDto : PosicionGlobalCuentaDto
    {
        public TipoPlanEmpleo TipoPlanEmpleo { get; set; }
    }
}
