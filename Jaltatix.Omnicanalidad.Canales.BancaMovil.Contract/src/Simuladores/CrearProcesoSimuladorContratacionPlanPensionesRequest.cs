/*
 * Empty request for creating a pension plan simulator process; it has no members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Simuladores
{
    public class CrearProcesoSimuladorContratacionPlanPensionesRequest
    {
    }
}
