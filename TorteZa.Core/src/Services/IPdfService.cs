/*
 * Opens the PDF file at the given path.
 */
namespace TorteZa.Core.Services
{
    public interface IPdfService
    {
        void OpenPdfFile(string filePath);
    }
}
