/*
 * Refit client with one POST that creates an SGV process from a request body.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.SGV;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public interface ISgvService
{
    [Post("/api/SGV/procesos")]
    Task<CrearProcesoResponse> CreateProcess([Body] CrearProcesoRequest request);
}
