/*
 * Refit client for updating a user's GDPR settings through start, finish and retry calls, each a
 * POST that sends its own request type as the JSON body.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Gdpr;

public interface IGdprPseService
{
    [Post("/api/gdpr/pse/actualizar/iniciar")]
    Task<IniciarScaActualizarGdprUsuarioPseResponse> IniciarActualizacionGdprPse([Body] IniciarScaActualizarGdprUsuarioPseRequest request);
    
    [Post("/api/gdpr/pse/actualizar/finalizar")]
    Task<FinalizarScaActualizarGdprUsuarioPseResponse> FinalizarActualizacionGdprPse([Body] FinalizarScaActualizarGdprUsuarioPseRequest request);
    
    [Post("/api/gdpr/pse/actualizar/reintentar")]
    Task<ReintentarScaActualizarGdprUsuarioPseResponse> ReintentarActualizacionGdprPse([Body] ReintentarScaActualizarGdprUsuarioPseRequest request);
}
