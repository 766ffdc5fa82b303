/*
 * Describes one tutorial video: id, title, link, length in seconds, label, position and the dates
 * of its favourite record.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales {

    public class VideosTutoriales
    {
        public int Id { get; set; }
        public string Titulo { get; set; }
        public string Enlace { get; set; } 
        public int SegundosDuracion { get; set; }
        public EtiquetaVideo EtiquetaVideo { get; set; }
        public int Orden { get; set; }
        public DateTime FechaCreacionFavorito { get; set; }
        /// <summary>
        /// Nullable while FechaCreacionFavorito is not, so only the modification date can be left
        /// unset.
        /// </summary>
        public DateTime? FechaModificacionFavorito { get; set; } 
    }
}
