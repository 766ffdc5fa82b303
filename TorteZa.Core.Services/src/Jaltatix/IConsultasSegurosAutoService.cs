/*
 * Refit client contract for car insurance queries: two GETs return a policy's detail and the
 * policy itself. Each one flattens its request object into query-string parameters.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Consultas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IConsultasSegurosAutoService
    {
        [Get("/api/seguros/consulta/automovil/detalle")]
        Task<GetDetalleSeguroAutomovilResponse> GetDetalleSeguroAutomovil([Query] GetDetalleSeguroAutomovilRequest request);

        [Get("/api/seguros/consulta/automovil/poliza")]
        Task<GetPolizaSeguroAutomovilResponse> GetPolizaSeguroAutomovil([Query] GetPolizaSeguroAutomovilRequest request);
    }
}
