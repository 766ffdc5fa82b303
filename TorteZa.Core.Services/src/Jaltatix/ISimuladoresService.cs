using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Simuladores;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

/// <summary>
/// Refit client that opens simulator processes for each product type.
/// </summary>
public interface ISimuladoresService
{
    /// <summary>
    /// Permite crear un proceso de tipo Simulador de ahorro renta
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/api/Simuladores/procesos")]
    Task<CrearProcesoSimuladorAhorroRentaResponse> CrearProcesoSimuladorAhorroRenta([Body] CrearProcesoSimuladorAhorroRentaRequest request);

    /// <summary>
    /// Permite crear un proceso de tipo Simulador de contratacion de tarjeta
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/api/Simuladores/procesoContratarTarjeta")]
    public Task<CrearProcesoSimuladorContratacionTarjetaResponse> CrearProcesoSimuladorContratarTarjeta([Body] CrearProcesoSimuladorContratacionTarjetaRequest request);

    /// <summary>
    /// Permite crear un proceso de tipo Simulador de contratación de plan de pensiones
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/api/Simuladores/procesoContratarPlanPensiones")]
    Task<CrearProcesoSimuladorContratacionPlanPensionesResponse> CrearProcesoSimuladorContratarPlanPensiones([Body] CrearProcesoSimuladorContratacionPlanPensionesRequest request);

    /// <summary>
    /// Permite crear un proceso de tipo Simulador de contratación de hipoteca
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    [Post("/api/Simuladores/procesoContratarHipoteca")]
    Task<CrearProcesoSimuladorContratacionHipotecaResponse> CrearProcesoSimuladorContratarHipoteca([Body] CrearProcesoSimuladorContratacionHipotecaRequest request);

}
