/*
 * Declares awaitable calls that each create a simulator process and return its own response type.
 */
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Simuladores;

namespace TorteZa.Core.JaltatixManagers.Simuladores
{
    public interface ISimuladoresManager
    {
        Task<CrearProcesoSimuladorAhorroRentaResponse> CrearProcesoSimuladorAhorroRenta(CrearProcesoSimuladorAhorroRentaRequest request);

        Task<CrearProcesoSimuladorContratacionPlanPensionesResponse> CrearProcesoSimuladorContratacionPlanPensiones(CrearProcesoSimuladorContratacionPlanPensionesRequest request);

        /// <summary>
        /// This call and the next take no request, unlike the two above.
        /// </summary>
        Task<CrearProcesoSimuladorContratacionTarjetaResponse> CrearProcesoSimuladorContratarTarjeta();

        Task<CrearProcesoSimuladorContratacionHipotecaResponse> CrearProcesoSimuladorContratarHipoteca();
    }
}
