/*
 * Plan entry from PlanResponseDto, plus Activo and PlanCliente flags.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class SituacionCuentaPlanesDto : PlanResponseDto
    {
        public bool Activo { get; set; }
        public bool PlanCliente { get; set; }

    }
}
