/*
 * Reads a barcode and returns its contents as a string.
 */
using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    public interface IBarCodeScannerService
    {
        Task<string> LeerCodigo();
    }
}
