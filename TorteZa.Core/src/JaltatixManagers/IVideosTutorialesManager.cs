/*
 * Fetches the tutorial video list and sets a video's etiquetado through a request, both
 * asynchronously.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IVideosTutorialesManager
    {
        Task<ObtenerVideosTutorialesResponse> ObtenerVideosTutoriales();
        Task<SetearEtiquetadoVideoResponse> SetearEtiquetadoVideo(SetearEtiquetadoVideoRequest request);
    }
}
