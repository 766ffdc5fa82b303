using System.Threading.Tasks;


namespace TorteZa.Core.Managers
{
    /// <summary>
    /// Contract for the SGV process and for downloading its documents.
    /// </summary>
    public interface ISgvManager
    {
        /// <summary>
        /// Llamada al crear proceso
        /// </summary>
        Task<string> CreateProcess();

        /// <summary>
        /// Descargar documentos de SGV Como Prima de SEguro
        /// </summary>
        Task<byte[]> DescargarDocumentoSgv(string url, string cookieValue);
    }
}
