/*
 * Refit client whose only call posts a GetDomiciliacionesRequest to /api/domiciliaciones and
 * returns the listing reply.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Domiciliaciones;

public interface IDomiciliacionesConsultaService
{
    [Post("/api/domiciliaciones")]
    Task<GetDomiciliacionesResponse> GetDomiciliaciones(GetDomiciliacionesRequest request);
}
