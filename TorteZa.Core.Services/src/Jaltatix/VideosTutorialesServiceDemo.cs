/*
 * Implements IVideosTutorialesService with fixed data. ObtenerVideosTutoriales returns four
 * tutorial entries. SetearEtiquetadoVideo returns a non-rejected result without storing anything,
 * so a label set through it never appears in later listings. Both methods build the response,
 * await the inherited PreExecute, then return it through an already completed task.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public class VideosTutorialesServiceDemo : BaseServiceDemo, IVideosTutorialesService
    {
        public async Task<ObtenerVideosTutorialesResponse> ObtenerVideosTutoriales()
        {
            // All four entries share one Enlace. Orden repeats across the list (ids 1 and 4 both
            // have 1), so sorting by Orden alone gives no unique order. The list comes back in Id
            // order.
            ObtenerVideosTutorialesResponse response = new ObtenerVideosTutorialesResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                VideosTutoriales = new List<VideosTutoriales>
                {
                    new VideosTutoriales
                    {
                        // SegundosDuracion is in seconds, so 104 is 1 min 44 s. DateTime.Now is
                        // read in local time for each entry on every call. Creation timestamps
                        // therefore change between calls and may differ by a few ticks between
                        // entries. FechaModificacionFavorito is null on all four.
                        Id = 1,
                        Titulo = "Video numero 1",
                        Enlace = "https://youtu.be/6Wt6ejUq1xY",
                        EtiquetaVideo = EtiquetaVideo.GESTION,
                        Orden = 1,
                        SegundosDuracion = 104,
                        FechaCreacionFavorito = DateTime.Now,
                        FechaModificacionFavorito = null
                    },
                    new VideosTutoriales
                    {
                        Id = 2,
                        Titulo = "Video numero 2",
                        Enlace = "https://youtu.be/6Wt6ejUq1xY",
                        EtiquetaVideo = EtiquetaVideo.DUDAS,
                        Orden = 2,
                        SegundosDuracion = 50,
                        FechaCreacionFavorito = DateTime.Now,
                        FechaModificacionFavorito = null
                    },
                    new VideosTutoriales
                    {
                        Id = 3,
                        Titulo = "Video numero 3",
                        Enlace = "https://youtu.be/6Wt6ejUq1xY",
                        EtiquetaVideo = EtiquetaVideo.GESTION,
                        Orden = 3,
                        SegundosDuracion = 300,
                        FechaCreacionFavorito = DateTime.Now,
                        FechaModificacionFavorito = null
                    },
                    new VideosTutoriales
                    {
                        Id = 4,
                        Titulo = "Video numero 4",
                        Enlace = "https://youtu.be/6Wt6ejUq1xY",
                        EtiquetaVideo = EtiquetaVideo.DUDAS,
                        Orden = 1,
                        SegundosDuracion = 250,
                        FechaCreacionFavorito = DateTime.Now,
                        FechaModificacionFavorito = null
                    },
                }
            };

            // The response is complete before PreExecute runs, and any exception it throws reaches
            // the caller.
            await PreExecute();

            return await Task.FromResult(response);
        }

        public async Task<SetearEtiquetadoVideoResponse> SetearEtiquetadoVideo([Body] SetearEtiquetadoVideoRequest request)
        {
            // The request is not read. Every call reports success with an empty RejectedMessage.
            SetearEtiquetadoVideoResponse response = new SetearEtiquetadoVideoResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty
            };

            // This follows the same order as the listing: build first, then PreExecute, then
            // return the completed result.
            await PreExecute();

            return await Task.FromResult(response);
        }
    }
}
