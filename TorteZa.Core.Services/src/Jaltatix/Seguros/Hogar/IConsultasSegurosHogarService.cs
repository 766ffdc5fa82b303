/*
 * Declares a Refit client with two GET calls whose request objects are flattened into query-string
 * parameters.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.Consultas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Seguros.Hogar;

public interface IConsultasSegurosHogarService
{
    #region GET

    [Get("/api/seguros/consulta/hogar/detalle")]
    Task<GetDetalleSeguroHogarResponse> GetDetalleSeguroHogar([Query] GetDetalleSeguroHogarRequest request);

    /// <summary>
    /// Same query binding as the call above but with its own request type, so the two cannot be
    /// passed interchangeably.
    /// </summary>
    [Get("/api/seguros/consulta/hogar/poliza")]
    Task<GetPolizaSeguroHogarResponse> GetPolizaSeguroHogar([Query] GetPolizaSeguroHogarRequest request);

    #endregion
}
