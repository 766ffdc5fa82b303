/*
 * Sends and reads the user's acceptance of the contract conditions. Each method resolves
 * IContratosService and ICacheService from the MvvmCross container on every call. It hands the
 * service call to GetDataNoCacheJaltatix as a lambda and returns that method's response unchanged.
 * Three of the four methods first wrap their version number in a request object. No state is kept
 * between calls, so the methods can be called in any order.
 */
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Usuario
{
    public class CondicionesUsoParticularesManager : ICondicionesUsoParticularesManager
    {
        public async Task<PostContratoAceptarCondicionesResponse> AceptarCondicionesContrato(int version)
        {
            var request = new PostContratoAceptarCondicionesRequest
            {
                Version = version
            };

            // Services are resolved per call rather than held in fields, so each call uses
            // whatever the container holds at that moment.
            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cacheService.GetDataNoCacheJaltatix(() => condicionesUSoNegocioService.AceptarCondicionesContrato(request));
        }

        /// <summary>
        /// version is nullable here, unlike the other requests, so a null is passed through into
        /// the request as is.
        /// </summary>
        public async Task<GetContratosCondicionesResponse> ObtenerContratosCondiciones(int? version)
        {
            var request = new GetContratosCondicionesRequest
            {
                Version = version
            };
            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cacheService.GetDataNoCacheJaltatix(() => condicionesUSoNegocioService.ObtenerContratosCondiciones(request));
        }

        public async Task<GetUltimaVersionContratoCondicionesAceptadaResponse> ObtenerUltimaVersionContratoCondicionesAceptada()
        {
            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cacheService.GetDataNoCacheJaltatix(() => condicionesUSoNegocioService.ObtenerUltimaVersionContratoCondicionesAceptada());
        }
        public async Task<GetContratoCondicionesAceptadasResponse> ObtenerContratoCondicionesAceptadas(int version)
        {
            var request = new GetContratoCondicionesAceptadasRequest
            {
                Version = version
            };
            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cacheService.GetDataNoCacheJaltatix(() => condicionesUSoNegocioService.ObtenerContratoCondicionesAceptadas(request));
        }
    }
}
