/*
 * Groups the pending changes of a systematic plan: a modification, a suspension and a resumption.
 * Each is a separate reference that may be left null.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetCambiosPendientesFondosPlanSistematicoResponse : BaseApiResponse
    {
        public ModificacionesPendientesPlanSistematicoDTo Modificacion { get; set; }
        public SuspensionPendienteFondoPlanSistematicoDto Suspension { get; set; }
        public ReanudacionPendienteFondoPlanSistematicoDto Reanudacion { get; set; }
	}
}
