/*
 * Canned simulator service for demo mode. Each method builds its response without reading the
 * request, awaits the shared PreExecute step from the base class, and then returns that response.
 * The three contracting methods return a fixed process URL with idProceso=1, and the
 * savings-income method returns a response with no fields set.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Simuladores;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public class SImuladoresServiceDemo : BaseServiceDemo, ISimuladoresService
    {
        public async Task<CrearProcesoSimuladorAhorroRentaResponse> CrearProcesoSimuladorAhorroRenta([Body] CrearProcesoSimuladorAhorroRentaRequest request)
        {
            // Nothing is assigned, so callers receive the response type's default values.
            var response = new CrearProcesoSimuladorAhorroRentaResponse();

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<CrearProcesoSimuladorContratacionHipotecaResponse> CrearProcesoSimuladorContratarHipoteca([Body] CrearProcesoSimuladorContratacionHipotecaRequest request)
        {
            // The URL is a constant, so every call gets the same process id 1, whatever the
            // request holds.
            var response = new CrearProcesoSimuladorContratacionHipotecaResponse
            {
                UrlProceso = "https://simuladores-demo.example/banca-digital/simulador-hipotecas/?x-session-st=<SESSION_TOKEN>&idProceso=1"
            };

            // The response is built first but only returned after PreExecute completes; if
            // PreExecute throws, the caller gets that exception instead.
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<CrearProcesoSimuladorContratacionPlanPensionesResponse> CrearProcesoSimuladorContratarPlanPensiones([Body] CrearProcesoSimuladorContratacionPlanPensionesRequest request)
        {
            var response = new CrearProcesoSimuladorContratacionPlanPensionesResponse
            {
                UrlProceso = "https://simuladores-demo.example/app/simulador-planes-pensiones/?x-session-st=<SESSION_TOKEN>&idProceso=1"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<CrearProcesoSimuladorContratacionTarjetaResponse> CrearProcesoSimuladorContratarTarjeta([Body] CrearProcesoSimuladorContratacionTarjetaRequest request)
        {
            var response = new CrearProcesoSimuladorContratacionTarjetaResponse
            {
                UrlProceso = "https://simuladores-demo.example/banca-digital/simulador-tarjetas/?x-session-st=<SESSION_TOKEN>&idProceso=1"
            };

            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
