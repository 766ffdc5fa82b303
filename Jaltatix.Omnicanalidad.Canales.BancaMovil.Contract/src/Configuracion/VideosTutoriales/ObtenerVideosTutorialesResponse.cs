/*
 * Returns the tutorial videos as a List of VideosTutoriales, each with its label, order and
 * favourite dates.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales
{
    public class ObtenerVideosTutorialesResponse : BaseApiResponse
    {
        public List<VideosTutoriales> VideosTutoriales { get; set; }
    }
}
