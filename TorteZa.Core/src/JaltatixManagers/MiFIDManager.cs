/*
 * Forwards the MiFID document and test operations of IMifidService through
 * ICacheService.GetDataNoCacheJaltatix. Each method resolves both services from the MvvmCross
 * container at call time, passes a lambda wrapping one service call, and returns the awaited
 * result. The class holds no fields. Methods that take an id or a request capture it in the lambda
 * and forward it unchanged. No order is imposed between creating a process, starting and finishing
 * signing, and reading documents, so any sequence the backend needs is up to the callers.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public class MiFIDManager : IMiFIDManager
    {
        public async Task<ConsultarIdDocumentosMifidResponse> ConsultarIdDocumentosMifid()
        {
            // var resolves to IMifidService here. Because it is resolved per call, no service
            // instance outlives the method.
            var _mifidService = Mvx.IoCProvider.Resolve<IMifidService>();
            ConsultarIdDocumentosMifidResponse response = new ConsultarIdDocumentosMifidResponse();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            response = await _cacheService.GetDataNoCacheJaltatix(() => _mifidService.ConsultarIdDocumentosMifid());
            return response;
        }

        public async Task<GetMifidDocumentoResponse> GetMifidDocumento(string id)
        {
            var _mifidService = Mvx.IoCProvider.Resolve<IMifidService>();
            GetMifidDocumentoResponse response = new GetMifidDocumentoResponse();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // The id string is forwarded exactly as given. A null or empty value is not checked
            // here and reaches the service unchanged.
            response = await _cacheService.GetDataNoCacheJaltatix(() => _mifidService.GetMifidDocumento(id));
            return response;
        }

        public async Task<CrearProcesoMifidResponse> CrearProcesoMifid()
        {
            var _mifidService = Mvx.IoCProvider.Resolve<IMifidService>();
            CrearProcesoMifidResponse response = new CrearProcesoMifidResponse();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // Takes no arguments, so the process that gets created depends only on what the
            // service does, not on anything supplied by this class.
            response = await _cacheService.GetDataNoCacheJaltatix(() => _mifidService.CrearProcesoMifid());
            return response;
        }

        public async Task<FinalizarFirmaDocumentosMifidResponse> FinalizarFirmaDocumentosMifid(FinalizarFirmaDocumentosMifidRequest request)
        {
            var _mifidService = Mvx.IoCProvider.Resolve<IMifidService>();
            FinalizarFirmaDocumentosMifidResponse response = new FinalizarFirmaDocumentosMifidResponse();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // The lambda captures the caller's request object. Edits made to it before the
            // delegate runs are included in what is sent.
            response = await _cacheService.GetDataNoCacheJaltatix(() => _mifidService.FinalizarFirmaDocumentosMifid(request));
            return response;
        }

        public async Task<IniciarFirmaDocumentosMifidResponse> IniciarFirmaDocumentosMifid()
        {
            var _mifidService = Mvx.IoCProvider.Resolve<IMifidService>();
            IniciarFirmaDocumentosMifidResponse response = new IniciarFirmaDocumentosMifidResponse();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            response = await _cacheService.GetDataNoCacheJaltatix(() => _mifidService.IniciarFirmaDocumentosMifid());
            return response;
        }

        public async Task<ObtenerDocumentosPrefirmaMifidResponse> ObtenerDocumentosPrefirmaMifid()
        {
            var _mifidService = Mvx.IoCProvider.Resolve<IMifidService>();
            ObtenerDocumentosPrefirmaMifidResponse response = new ObtenerDocumentosPrefirmaMifidResponse();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            response = await _cacheService.GetDataNoCacheJaltatix(() => _mifidService.ObtenerDocumentosPrefirmaMifid());
            return response;
        }

        public async Task<ObtenerContratosMarcoMifidResponse> ObtenerContratoMarcoMifid()
        {
            var _mifidService = Mvx.IoCProvider.Resolve<IMifidService>();
            ObtenerContratosMarcoMifidResponse response = new ObtenerContratosMarcoMifidResponse();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // The method name is singular, but the service call and the response type are plural.
            // What comes back is the ObtenerContratosMarcoMifidResponse from the service.
            response = await _cacheService.GetDataNoCacheJaltatix(() => _mifidService.ObtenerContratosMarcoMifid());
            return response;
        }

        public async Task<ObtenerHistoricoDocumentosMifidResponse> ObtenerHistoricoDocumentosMifid(ObtenerHistoricoDocumentosMifidRequest request)
        {
            var _mifidService = Mvx.IoCProvider.Resolve<IMifidService>();
            ObtenerHistoricoDocumentosMifidResponse response = new ObtenerHistoricoDocumentosMifidResponse();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // The history request passes through untouched. Any filtering or paging it describes
            // is applied by the service, not here.
            response = await _cacheService.GetDataNoCacheJaltatix(() => _mifidService.ObtenerHistoricoDocumentosMifid(request));
            return response;
        }

        public async Task<ObtenerTipoTestMifidResponse> ObtenerTipoTestMifid()
        {
            var _mifidService = Mvx.IoCProvider.Resolve<IMifidService>();
            ObtenerTipoTestMifidResponse response = new ObtenerTipoTestMifidResponse();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // Like the other parameterless methods, this returns only what the service produces,
            // with nothing added or checked by this class.
            response = await _cacheService.GetDataNoCacheJaltatix(() => _mifidService.ObtenerTipoTestMifid());
            return response;
        }
    }
}
