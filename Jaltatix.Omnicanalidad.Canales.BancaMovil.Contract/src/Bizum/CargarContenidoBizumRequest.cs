/*
 * Describes a Bizum content upload: the element it attaches to, the file and data types, the
 * operation state, and the file's name and extension. The file body itself is held as a string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class CargarContenidoBizumRequest 
    {
        public string SessionId { get; set; }
        public FicheroType TipoFichero { get; set; }
        public string IdElementoACargar { get; set; }
        public DatoType TipoDato { get; set; }
        public EstadoConsultasOperaciones EstadoOperacion { get; set; }
        public string NombreFichero { get; set; }
        public string ExtensionFichero { get; set; }
        public string Fichero { get; set; }
    }
}
