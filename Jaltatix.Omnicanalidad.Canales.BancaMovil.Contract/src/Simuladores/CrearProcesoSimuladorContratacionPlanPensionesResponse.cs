/*
 * Response for the pension plan simulator process, carrying only the process URL.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Simuladores
{
    public class CrearProcesoSimuladorContratacionPlanPensionesResponse
    {
        public string UrlProceso { get; set; }
    }
}
