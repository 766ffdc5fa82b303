/*
 * Declares a Refit client with two calls. A GET lists the tutorial videos, and a POST sends a
 * SetearEtiquetadoVideoRequest body to the setearVideosTutorialesComoFavoritos route.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IVideosTutorialesService
    {
        [Get("/api/videostutoriales/ObtenerVideosTutoriales")]
        Task<ObtenerVideosTutorialesResponse> ObtenerVideosTutoriales();

        [Post("/api/videostutoriales/setearVideosTutorialesComoFavoritos")]
        Task<SetearEtiquetadoVideoResponse> SetearEtiquetadoVideo([Body] SetearEtiquetadoVideoRequest request);
    }
}
