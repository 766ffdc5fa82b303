/*
 * Refit client for auto-insurance workshop lookups by kind: motorbike, bodywork, windscreen
 * breakage, verifiers and services. Each kind is a GET whose request object is flattened into
 * query-string parameters.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto;
using Refit;


namespace TorteZa.Core.Services.Jaltatix;

public interface ITalleresService
{
    [Get("/api/seguros/auto/Talleres/motos")]
    Task<GetTalleresMotosResponse> GetTalleresMotos([Query] GetTalleresMotosRequest request);

    [Get("/api/seguros/auto/Talleres/carroceria")]
    Task<GetTalleresCarroceriaReponse> GetTalleresVehiculosCarroceria([Query] GetTalleresCarroceriaRequest request);

    [Get("/api/seguros/auto/Talleres/roturaLunas")]
    Task<GetTalleresRoturaLunasResponse> GetTalleresRoturaLunas([Query] GetTalleresRoturaLunasRequest request);

    [Get("/api/seguros/auto/Talleres/verificadores")]
    Task<GetTalleresVerificadoresResponse> GetTalleresVerificadores([Query] GetTalleresVerificadoresRequest request);

    /// <summary>
    /// This is the only call here without a query object, and it returns the province list.
    /// </summary>
    [Get("/api/seguros/auto/Talleres/provincias")]
    Task<GetProvinciasResponse> GetProvincias();

    [Get("/api/seguros/auto/Talleres/servicios")]
    Task<GetTalleresServiciosResponse> GetTalleresServicios([Query] GetTalleresServiciosRequest request);
}
