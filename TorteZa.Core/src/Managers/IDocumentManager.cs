/*
 * Declares document file handling: downloading, saving bytes under a file name, opening PDFs and
 * deleting attachments.
 */
using System.Threading.Tasks;

namespace TorteZa.Core.Managers
{
    public interface IDocumentManager
    {
        void DeleteAttachment(string fileName);

        Task<string> DownloadFile(string url, string filename);

        Task OpenPdf(string url, string filename, string title);

        /// <summary>
        /// Overload for PDF content already held in memory rather than at a URL.
        /// </summary>
        Task OpenPdf(byte [] rawdoc, string filename, string title);

        Task<string> SaveFileFromByteArray(byte[] bytes, string filename);

        Task<byte[]> DownloadPublicFileBytes(string url);
    }
}
