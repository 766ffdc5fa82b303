/*
 * Demo SGV service in which both operations fail with a BackendException carrying
 * DemoNotSupportedResult. CreateProcess awaits PreExecute first, but the download does not.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.SGV;

namespace TorteZa.Core.Services.Jaltatix
{
    public class SgvServiceDemo : BaseServiceDemo, ISgvService
    {
        public async Task<CrearProcesoResponse> CreateProcess(CrearProcesoRequest request)
        {
            await PreExecute();

            throw new BackendException(new DemoNotSupportedResult());
        }

        public async Task<byte[]> DescargarDocumentoSgv(string url, string cookieValue)
        {
            // Because the method is async, the exception faults the returned task instead of
            // throwing at the call.
            throw new BackendException(new DemoNotSupportedResult());
        }
    }
}
