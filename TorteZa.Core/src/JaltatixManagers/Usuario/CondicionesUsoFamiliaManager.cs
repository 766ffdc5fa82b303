/*
 * Handles the CondicionesFamilia contract versions through IContratosService: listing contracts,
 * reading the latest accepted version, fetching one accepted contract, and recording acceptance or
 * rejection. Each method that takes a version first wraps it in its own request object. Every
 * service call is passed as a lambda to ICacheService.GetDataNoCacheJaltatix, and both services
 * are resolved from the MvvmCross container on each call, so nothing is kept between calls.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Usuario
{
    public class CondicionesUsoFamiliaManager : ICondicionesUsoFamiliaManager
    {
        /// <summary>
        /// The version is sent as given; nothing here checks it against what
        /// ObtenerUltimaVersionContratoCondicionesFamiliasAceptada or
        /// ObtenerContratosCondicionesFamilias returned.
        /// </summary>
        public async Task<GuardarAceptacionContratoCondicionesFamiliaResponse> AceptarCondicionesFamiliasContrato(int version)
        {
            var request = new GuardarAceptacionContratoCondicionesFamiliaRequest
            {
                Version = version
            };          

            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GuardarAceptacionContratoCondicionesFamiliaResponse>(
                () => condicionesUSoNegocioService.GuardarAceptacionCondicionesFamilia(request));
            
        }

        /// <summary>
        /// Unlike the other methods, version is int?, so a null is copied into the request
        /// unchanged, and what a null version means is decided by the service.
        /// </summary>
        public async Task<GetContratosCondicionesFamiliaResponse> ObtenerContratosCondicionesFamilias(int? version)
        {  
            var request = new GetContratosCondicionesFamiliaRequest
            {
                Version = version
            };


            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetContratosCondicionesFamiliaResponse>(
                () => condicionesUSoNegocioService.GetContratosCondicionesFamilia(request));
            
        }

        /// <summary>
        /// Takes no input and builds no request; the service method is called with no arguments.
        /// </summary>
        public async Task<GetUltimaVersionContratoCondicionesFamiliaAceptadaResponse> ObtenerUltimaVersionContratoCondicionesFamiliasAceptada()
        {
            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetUltimaVersionContratoCondicionesFamiliaAceptadaResponse>(
                () => condicionesUSoNegocioService.GetUltimaVersionContratoCondicionesFamiliaAceptada());
        }

        public async Task<ContratoCondicionesFamiliaAceptadasResponse> ObtenerContratoCondicionesFamiliasAceptadas(int version)
        {
            var request = new ContratoCondicionesFamiliaAceptadasRequest
            {
                Version = version
            };
            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ContratoCondicionesFamiliaAceptadasResponse>(
                () => condicionesUSoNegocioService.ContratoCondicionesFamiliaAceptadas(request));

        }

        /// <summary>
        /// Mirrors AceptarCondicionesFamiliasContrato but builds a rejection request;
        /// CondicionesUsoNegocioManager has no counterpart to this method.
        /// </summary>
        public async Task<RechazarContratoCondicionesFamiliaResponse> RechazarCondicionesFamilia(int version)
        {
            var request = new RechazarContratoCondicionesFamiliaRequest
            {
                Version = version
            };

            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<RechazarContratoCondicionesFamiliaResponse>(
                () => condicionesUSoNegocioService.RechazarCondicionesFamilia(request));
        }
    }
}
