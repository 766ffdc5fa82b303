/*
 * Provides four detail lookups on IDomiciliacionesRecibosService, each keyed by an operation Guid
 * and each returning its own response type. Every method resolves the service and ICacheService
 * from the MvvmCross container per call and passes the request to GetDataNoCacheJaltatix as a
 * lambda. As a result, no state is shared between calls and no call order is required.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Recibos;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Domiciliaciones;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Domiciliaciones
{
    public class DomiciliacionesRecibosManager : IDomiciliacionesRecibosManager
    {

        /// <summary>
        /// The Guid is forwarded unchanged; the lambda captures it together with the service
        /// instance resolved just above.
        /// </summary>
        public async Task<GetDetalleOperacionAnulacionAutorizacionReciboResponse> GetDetalleOperacionAnulacionAutorizacionRecibo(Guid idOperacion)
        {
            IDomiciliacionesRecibosService _domiciliacionRecibosService = Mvx.IoCProvider.Resolve<IDomiciliacionesRecibosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _domiciliacionRecibosService.GetDetalleOperacionAnulacionAutorizacionRecibo(idOperacion); });
        }

        /// <summary>
        /// Forwards to the service method of the same name, whose response type is
        /// GetDetalleOperacionAnulacionRechazoReciboResponse.
        /// </summary>
        public async Task<GetDetalleOperacionAnulacionRechazoReciboResponse> AnulacionRechazoReciboGetDetalleDomiciliaciones(Guid idOperacion)
        {
            IDomiciliacionesRecibosService _domiciliacionRecibosService = Mvx.IoCProvider.Resolve<IDomiciliacionesRecibosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _domiciliacionRecibosService.AnulacionRechazoReciboGetDetalleDomiciliaciones(idOperacion); });
        }

        /// <summary>
        /// Same delegation pattern; the awaited result is whatever task GetDataNoCacheJaltatix
        /// returns for this detail call.
        /// </summary>
        public async Task<GetDetalleOperacionAutorizacionReciboResponse> AutorizacionReciboGetDetalleDomiciliaciones(Guid idOperacion)
        {
            IDomiciliacionesRecibosService _domiciliacionRecibosService = Mvx.IoCProvider.Resolve<IDomiciliacionesRecibosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _domiciliacionRecibosService.AutorizacionReciboGetDetalleDomiciliaciones(idOperacion); });
        }

        /// <summary>
        /// Same pattern again; this manager adds no failure handling, so any error comes back
        /// through the awaited GetDataNoCacheJaltatix task.
        /// </summary>
        public async Task<GetDetalleOperacionRechazoReciboResponse> GetDetalleOperacionRechazoReciboDomiciliaciones(Guid idOperacion)
        {
            IDomiciliacionesRecibosService _domiciliacionRecibosService = Mvx.IoCProvider.Resolve<IDomiciliacionesRecibosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _domiciliacionRecibosService.GetDetalleOperacionRechazoReciboDomiciliaciones(idOperacion); });
        }
    }
}
