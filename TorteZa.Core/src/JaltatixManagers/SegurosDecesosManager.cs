/*
 * Exposes each decesos-insurance operation on ISegurosDecesosService through ICacheService:
 * coverages, modalities, saved projects, pre-contracts, start, signing, simulation, finish,
 * receipts, simulation lists and master data. Both services are resolved from the MvvmCross
 * container inside every method, so the class keeps no state of its own and imposes no call order.
 * Every method except GetDatosMaestros goes through GetDataNoCacheJaltatix; GetDatosMaestros alone
 * uses GetDataCacheJaltatix with a named file and the CACHE_LONG constant.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using static TorteZa.Core.Helpers.Constants;

namespace TorteZa.Core.JaltatixManagers
{
    public class SegurosDecesosManager : ISegurosDecesosManager
    {
        /// <summary>
        /// Takes no request: the lambda calls the service with no arguments, and the response from
        /// GetDataNoCacheJaltatix is passed back unchanged.
        /// </summary>
        public async Task<GetCoberturasSeguroDecesosResponse> ObtenerCoberturasSeguroDecesos()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // Every contract step passes through GetDataNoCacheJaltatix, so quotes, simulations,
            // signing and receipts are always fetched fresh and never served from the cache.
            var _segurosDecesoService = Mvx.IoCProvider.Resolve<ISegurosDecesosService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => _segurosDecesoService.ObtenerCoberturasSeguroDecesos());

             return response;
        }

        /// <summary>
        /// The request object is captured by the lambda and forwarded as given; the response type
        /// is the decesos-specific modality response.
        /// </summary>
        public async Task<GetModalidadSeguroDecesosResponse> ObtenerModalidadSeguroDecesos(GetModalidadSeguroDecesosRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _segurosDecesoService = Mvx.IoCProvider.Resolve<ISegurosDecesosService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => _segurosDecesoService.ObtenerModalidadSeguroDecesos(request));

            return response;
        }

        public async Task<GuardarProyectoSeguroDecesosResponse> GuardarProyectoSeguroDecesos(GuardarProyectoSeguroDecesosRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _segurosDecesoService = Mvx.IoCProvider.Resolve<ISegurosDecesosService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => _segurosDecesoService.GuardarProyectoSeguroDecesos(request));

            return response;
        }

        /// <summary>
        /// Looks the pre-contract up by the operation Guid alone; idOperacion is captured by the
        /// lambda and passed straight to the service.
        /// </summary>
        public async Task<GetPrecontratoSeguroDecesosResponse> ObtenerPrecontratoSeguroDecesos(Guid idOperacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _segurosDecesoService = Mvx.IoCProvider.Resolve<ISegurosDecesosService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => _segurosDecesoService.ObtenerPrecontratoSeguroDecesos(idOperacion));

            return response;
        }

        /// <summary>
        /// Starting takes a decesos-specific request but returns the shared
        /// IniciarOperacionResponse from the Contract namespace.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarSeguroDecesos(IniciarSeguroDecesosRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _segurosDecesoService = Mvx.IoCProvider.Resolve<ISegurosDecesosService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => _segurosDecesoService.IniciarSeguroDecesos(request));

            return response;
        }

        /// <summary>
        /// Finishing takes the shared FinalizarOperacionRequest but returns the decesos-specific
        /// FinalizarSeguroDecesosResponse.
        /// </summary>
        public async Task<FinalizarSeguroDecesosResponse> FinalizarSeguroDecesos(FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _segurosDecesoService = Mvx.IoCProvider.Resolve<ISegurosDecesosService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => _segurosDecesoService.FinalizarSeguroDecesos(request));

            return response;
        }

        /// <summary>
        /// Signing forwards the request unchanged; any result or error comes only from the service
        /// response or from the wrapper.
        /// </summary>
        public async Task<FirmarPrecontratoSeguroDecesosResponse> FirmarPrecontratoSeguroDecesos(FirmarPrecontratoSeguroDecesosRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _segurosDecesoService = Mvx.IoCProvider.Resolve<ISegurosDecesosService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => _segurosDecesoService.FirmarPrecontratoSeguroDecesos(request));

            return response;
        }

        public async Task<SimularOperacionSeguroDecesosResponse> SimularOperacionSeguroDecesos(SimularOperacionSeguroDecesosRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _segurosDecesoService = Mvx.IoCProvider.Resolve<ISegurosDecesosService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => _segurosDecesoService.SimularOperacionSeguroDecesos(request));

            return response;
        }

        /// <summary>
        /// Fetches the receipt for one operation by its Guid, the same key used by
        /// ObtenerPrecontratoSeguroDecesos and ObtenerSimulacion.
        /// </summary>
        public async Task<GetJustificanteSeguroDecesosResponse> ObtenerJustificanteSeguroDecesos(Guid idOperacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _segurosDecesoService = Mvx.IoCProvider.Resolve<ISegurosDecesosService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => _segurosDecesoService.ObtenerJustificanteSeguroDecesos(idOperacion));

            return response;
        }

        /// <summary>
        /// Returns the whole list of simulations without a filter, whereas ObtenerSimulacion
        /// fetches a single one by its operation Guid.
        /// </summary>
        public async Task<GetSimulacionesSeguroDecesosResponse> ObtenerSimulacionesSeguroDecesos()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _segurosDecesoService = Mvx.IoCProvider.Resolve<ISegurosDecesosService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => _segurosDecesoService.ObtenerSimulacionesSeguroDecesos());

            return response;
        }

        public async Task<GetSimulacionSeguroDecesosResponse> ObtenerSimulacion(Guid idOperacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _segurosDecesoService = Mvx.IoCProvider.Resolve<ISegurosDecesosService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => _segurosDecesoService.ObtenerSimulacion(idOperacion));

            return response;
        }

        public async Task<GetDatosMaestrosSeguroDecesosResponse> GetDatosMaestros()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _segurosDecesoService = Mvx.IoCProvider.Resolve<ISegurosDecesosService>();
            // Unlike every other method here, this goes through the cache-backed
            // GetDataCacheJaltatix, keyed by the file name segurodecesos_datosmaestros.txt and
            // given the CACHE_LONG constant, with the service call deferred in the lambda.
            var response = await cacheService.GetDataCacheJaltatix("segurodecesos_datosmaestros.txt", CACHE_LONG, () => _segurosDecesoService.GetDatosMaestros(), true);

            return response;
        }
    }
}
