/*
 * Refit client contract for health insurance queries: two GETs return a detail and a policy. Each
 * one sends its request object's properties as query-string parameters.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Consultas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IConsultasSegurosSaludService
    {
        [Get("/api/seguros/consulta/salud/detalle")]
        Task<GetDetalleSeguroSaludResponse> GetDetalleSeguroSalud([Query] GetDetalleSeguroSaludRequest request);

        [Get("/api/seguros/consulta/salud/poliza")]
        Task<GetPolizaSeguroSaludResponse> GetPolizaSeguroSalud([Query] GetPolizaSeguroSaludRequest request);
    }
}
