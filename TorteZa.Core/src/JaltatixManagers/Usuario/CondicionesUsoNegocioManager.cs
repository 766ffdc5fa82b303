/*
 * Follows the same pattern as CondicionesUsoFamiliaManager, but for the CondicionesUso contracts.
 * Each version is wrapped in a request, the IContratosService call is deferred in a lambda and
 * handed to ICacheService.GetDataNoCacheJaltatix, and both services are resolved from the
 * MvvmCross container on every call. It offers accept, list, latest-accepted-version and
 * accepted-contract lookups, with no reject method.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Usuario
{
    public class CondicionesUsoNegocioManager : ICondicionesUsoNegocioManager
    {
        /// <summary>
        /// Only the given version is sent, with no earlier read of the latest accepted version done
        /// here.
        /// </summary>
        public async Task<PostContratoAceptarCondicionesResponse> AceptarCondicionesContrato(int version)
        {
            var request = new PostContratoAceptarCondicionesRequest
            {
                Version = version
            };

            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<PostContratoAceptarCondicionesResponse>(
                () => condicionesUSoNegocioService.AceptarCondicionesContrato(request));
        }


        /// <summary>
        /// version is nullable and copied into the request as is, so a null passes straight through
        /// to ObtenerContratosCondiciones.
        /// </summary>
        public async Task<GetContratosCondicionesResponse> ObtenerContratosCondiciones(int? version)
        {
            var request = new GetContratosCondicionesRequest
            {
                Version = version
            };

            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetContratosCondicionesResponse>(
                () => condicionesUSoNegocioService.ObtenerContratosCondiciones(request));
        }

        public async Task<GetUltimaVersionContratoCondicionesAceptadaResponse> ObtenerUltimaVersionContratoCondicionesAceptada()
        {
            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetUltimaVersionContratoCondicionesAceptadaResponse>(
                () => condicionesUSoNegocioService.ObtenerUltimaVersionContratoCondicionesAceptada());
        }

        /// <summary>
        /// The version is non-nullable here, so the caller must name a specific version rather than
        /// pass null as ObtenerContratosCondiciones allows.
        /// </summary>
        public async Task<GetContratoCondicionesAceptadasResponse> ObtenerContratoCondicionesAceptadas(int version)
        {
            var request = new GetContratoCondicionesAceptadasRequest
            {
                Version = version
            };
            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetContratoCondicionesAceptadasResponse>(
                () => condicionesUSoNegocioService.ObtenerContratoCondicionesAceptadas(request));

        }
    }
}
