/*
 * Fetches the details of a Comex operation identified by a Guid, for either an apertura or a
 * modificacion request. Each method resolves IConsultaComexService and ICacheService from the
 * MvvmCross container at call time. It then hands the service call to the cache service's no-cache
 * wrapper as a lambda, so the class keeps no state.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.ConsultaComex
{
    public class ConsultaComexManager : IConsultaComexManager
    {
        /// <summary>
        /// idOperacion is captured by the lambda, so the cache service receives the call
        /// unevaluated and runs it itself.
        /// </summary>
        public async Task<ObtenerDetalleOperacionSolicitudAperturaResponse> ObtenerDetalleOperacionSolicitudApertura(Guid idOperacion)
        {
            var _consultaComexService = Mvx.IoCProvider.Resolve<IConsultaComexService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerDetalleOperacionSolicitudAperturaResponse>
                (() => _consultaComexService.ObtenerDetalleOperacionSolicitudApertura(idOperacion));
        }

        /// <summary>
        /// Same path as the apertura lookup, differing only in the service method and response
        /// type.
        /// </summary>
        public async Task<ObtenerDetalleOperacionSolicitudModificacionResponse> ObtenerDetalleOperacionSolicitudModificacion(Guid idOperacion)
        {
            var _consultaComexService = Mvx.IoCProvider.Resolve<IConsultaComexService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerDetalleOperacionSolicitudModificacionResponse>
                (() => _consultaComexService.ObtenerDetalleOperacionSolicitudModificacion(idOperacion));
        }
    }
}
