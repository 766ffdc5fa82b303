/*
 * Fetches the user's contract documents through IDatosPersonalesDocumentosService, routed through
 * the cache service's GetDataNoCacheJaltatix wrapper.
 */
using MvvmCross;
using System.Threading.Tasks;

using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.DatosPersonales.Documentos;

namespace TorteZa.Core.Managers
{
    public class MisContratosManager : IMisContratosManager
    {
        public async Task<GetMisContratosDocumentosResponse> ObtenerContratosDocumentos()
        {
            // Resolved from the container on every call, since the class keeps no state.
            IDatosPersonalesDocumentosService _datosPersonalesDocumentosService = Mvx.IoCProvider.Resolve<IDatosPersonalesDocumentosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(async () =>
            {
                var response = await _datosPersonalesDocumentosService.ObtenerDocumentos();
                return response;
            });
        }
    }
}
