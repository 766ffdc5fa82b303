/*
 * Sends several label assignments at once, each pairing a video id with an EtiquetaVideo.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales
{
    public class SetearEtiquetadoVideoRequest
    {
        public List<SetearVideosTutoriales> SetearVideos { get; set; }
    }
}
