
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response para la descarga del PDF del certificado.
    /// </summary> 
    public class DescargaCertificadoCuentaResponse : BaseApiResponse
    {
        /// <summary>
        /// File name suggested for the downloaded certificate.
        /// </summary>
        public string NombreFichero { get; set; }
        /// <summary>
        /// Content type of the file, sent so the client can open Contenido correctly.
        /// </summary>
        public string TipoContenido { get; set; }
        /// <summary>
        /// File body is carried as a string, not as a byte array like the other document responses
        /// here.
        /// </summary>
        public string Contenido { get; set; }
    }
}
