/*
 * Forwards simulator process creation to ISimuladoresService through
 * ICacheService.GetDataNoCacheJaltatix. Each method resolves both services from the MvvmCross
 * container when it is called, so the manager keeps no fields or shared state. The service call is
 * passed as a lambda, and the awaited result of the wrapper is returned as is. Two methods take a
 * request from the caller; the other two build their own request.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Simuladores;
using MvvmCross;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;

namespace TorteZa.Core.JaltatixManagers.Simuladores
{
    public class SimuladoresManager : ISimuladoresManager
    {
        /// <summary>
        /// The caller's request is captured by the lambda and passed unchanged to the service when
        /// the cache wrapper runs the delegate.
        /// </summary>
        public async Task<CrearProcesoSimuladorAhorroRentaResponse> CrearProcesoSimuladorAhorroRenta(CrearProcesoSimuladorAhorroRentaRequest request)
        {
            var _simuladoresService = Mvx.IoCProvider.Resolve<ISimuladoresService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _simuladoresService.CrearProcesoSimuladorAhorroRenta(request));
        }

        /// <summary>
        /// This forwards to the service method CrearProcesoSimuladorContratarPlanPensiones, whose
        /// name differs from this manager method's name.
        /// </summary>
        public async Task<CrearProcesoSimuladorContratacionPlanPensionesResponse> CrearProcesoSimuladorContratacionPlanPensiones(CrearProcesoSimuladorContratacionPlanPensionesRequest request)
        {
            var _simuladoresService = Mvx.IoCProvider.Resolve<ISimuladoresService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _simuladoresService.CrearProcesoSimuladorContratarPlanPensiones(request));
        }

        public async Task<CrearProcesoSimuladorContratacionTarjetaResponse> CrearProcesoSimuladorContratarTarjeta()
        {
            // No caller input is taken: a newly constructed request with default property values
            // is sent each time, and the mortgage method below follows the same pattern.
            CrearProcesoSimuladorContratacionTarjetaRequest request = new CrearProcesoSimuladorContratacionTarjetaRequest();
            var _simuladoresService = Mvx.IoCProvider.Resolve<ISimuladoresService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _simuladoresService.CrearProcesoSimuladorContratarTarjeta(request));
        }

        public async Task<CrearProcesoSimuladorContratacionHipotecaResponse> CrearProcesoSimuladorContratarHipoteca()
        {
            CrearProcesoSimuladorContratacionHipotecaRequest request = new CrearProcesoSimuladorContratacionHipotecaRequest();
            var _simuladoresService = Mvx.IoCProvider.Resolve<ISimuladoresService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _simuladoresService.CrearProcesoSimuladorContratarHipoteca(request));
        }
    }
}
