/*
 * File download result: a status enum, file content held as a string, its name and extension, and
 * an error code.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class DescargarContenidoBizumResponse : BaseApiResponse
    {
        public EstadoContenidoType EstadoResultadoOperacion { get; set; }
        public string Fichero { get; set; }
        public string NombreFichero { get; set; }
        public string ExtensionFichero { get; set; }
        public string CodigoError { get; set; }
    }
}
