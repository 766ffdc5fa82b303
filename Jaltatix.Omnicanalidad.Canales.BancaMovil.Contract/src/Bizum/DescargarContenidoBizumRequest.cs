/*
 * Identifies Bizum content to download by element id, file type and data type.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class DescargarContenidoBizumRequest 
    {

        public string SessionId { get; set; }
        public FicheroType TipoFichero { get; set; }
        public string IdElementoDescargar { get; set; }
        public DatoType TipoDato { get; set; }
        /// <summary>
        /// Unlike the upload request's state, this one is nullable, so it may be left unset.
        /// </summary>
        public EstadoConsultasOperaciones? EstadoOperacionContenido { get; set; }
    }
}
