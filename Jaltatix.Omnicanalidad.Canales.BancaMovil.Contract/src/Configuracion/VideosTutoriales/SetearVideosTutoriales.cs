/*
 * Pairs one video id with the EtiquetaVideo to assign; SetearEtiquetadoVideoRequest sends a list
 * of these.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales {

    public class SetearVideosTutoriales
    {
        public int VideoId { get; set; }
        public EtiquetaVideo EtiquetaVideo { get; set; }
    }
}
