/*
 * Demo document download that never yields bytes: the returned task always faults with a
 * BackendException wrapping DemoNotSupportedResult.
 */
using System.Threading.Tasks;
using TorteZa.Core.Models;

namespace TorteZa.Core.Services.Jaltatix
{
    public class SgvDocumentServiceDemo : BaseServiceDemo, ISgvDocumentService
    {
        public async Task<byte[]> DescargarDocumentoSgv(string url, string cookieValue)
        {
            throw new BackendException(new DemoNotSupportedResult());
        }
    }
}
