/*
 * Exposes the life-insurance operations of ISegurosVidaService through ICacheService. Every method
 * resolves both services from the MvvmCross container on each call. It then passes the cache
 * service a lambda that calls the matching service method with the caller's arguments unchanged,
 * and returns the awaited result. Only GetDatosMaestros goes through GetDataCacheJaltatix; every
 * other method uses GetDataNoCacheJaltatix. The class has no fields, so calls share no state here,
 * and nothing in it enforces the order of the Iniciar and Finalizar steps; callers must keep it.
 */
using System;
using System.Threading.Tasks;
using MvvmCross;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.JaltatixManagers.Seguros
{
    public class SegurosVidaManager : ISegurosVidaManager
    {
        //DICCIONARIO DE DATOS MAESTROS SEGUROS

        public async Task<GetDatosMaestrosResponse> GetDatosMaestros()
        {
            // The service is resolved outside the lambda and captured by it, so a missing
            // registration fails here, before the cache service is reached.
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            // This is the only call that gives GetDataCacheJaltatix a fixed file name,
            // Constants.CACHE_SHORT and a trailing true flag alongside the lambda. Changing the
            // file name makes this method read and write under a different name than before.
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix<GetDatosMaestrosResponse>("segurovidapersonaldigital_datosmaestros.txt", Constants.CACHE_SHORT, () =>
            {
                return _segurosVidaService.GetDatosMaestros();
            }, true);
        }

        /// <summary>
        /// Neither argument is checked: formapago and importe go into the request as given, so zero
        /// or negative values reach the service.
        /// </summary>
        public async Task<SimularTarifaResponse> SimularTarifa(FormaPagoSeguroVida formapago, decimal importe)
        {
            // The request is built once, before the lambda, so the lambda always sends this same
            // object. For example, importe 1500 ends up as SumaAsegurado 1500.
            var request = new SimularTarifaRequest()
            {
                FormaPago = formapago,
                SumaAsegurado = importe
            };
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<SimularTarifaResponse>(() =>
            {
                return _segurosVidaService.SimularTarifa(request);
            });
        }

        /// <summary>
        /// CaseId is passed on as given; a null or empty value is not rejected here.
        /// </summary>
        public async Task<ComprobarEstadoFormularioResponse> CheckFormularioGuardado(string CaseId)
        {
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ComprobarEstadoFormularioResponse>(() =>
            {
                return _segurosVidaService.CheckFormularioGuardado(CaseId);
            });
        }

        /// <summary>
        /// The caller builds the whole request; this method does not inspect or change it.
        /// </summary>
        public async Task<SimularContratacionResponse> SimularContratacion(SimularContratacionRequest request)
        {
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<SimularContratacionResponse>(() =>
            {
                return _segurosVidaService.SimularContratacion(request);
            });
        }

        /// <summary>
        /// This starts the signing step that FinalizarFirmaContratacion completes; nothing here
        /// links the two calls.
        /// </summary>
        public async Task<IniciarContratacionResponse> IniciarFirmaContratacion(IniciarContratacionRequest request)
        {
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<IniciarContratacionResponse>(() =>
            {
                return _segurosVidaService.IniciarFirmaContratacion(request);
            });
        }

        /// <summary>
        /// Takes the same FinalizarOperacionRequest type as FirmarCuestionarioSuscripcionFinalizar,
        /// so one request shape serves both completion calls.
        /// </summary>
        public async Task<FinalizarContratacionResponse> FinalizarFirmaContratacion(FinalizarOperacionRequest request)
        {
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FinalizarContratacionResponse>(() =>
            {
                return _segurosVidaService.FinalizarFirmaContratacion(request);
            });
        }

        /// <summary>
        /// idOperacion travels as its own argument next to the request rather than inside it, and
        /// both are captured by the lambda.
        /// </summary>
        public async Task<FirmarDocumentosPrecontractualesResponse> FirmarDocumentosPrecontractuales(Guid idOperacion, FirmarDocumentosPrecontractualesRequest request)
        {
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FirmarDocumentosPrecontractualesResponse>(() =>
            {
                return _segurosVidaService.FirmarDocumentosPrecontractuales(idOperacion, request);
            });
        }

        /// <summary>
        /// Guid.Empty is not rejected; it is passed to the service like any other id.
        /// </summary>
        public async Task<GetJustificanteContratacionSeguroResponse> GetJustificanteContratacionSeguro(Guid idOperacion)
        {
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetJustificanteContratacionSeguroResponse>(() =>
            {
                return _segurosVidaService.GetJustificanteContratacionSeguro(idOperacion);
            });
        }

        /// <summary>
        /// Uses the same idOperacion-only form as the other document getters.
        /// </summary>
        public async Task<GetDocumentoInformacionPrecontractualResponse> GetDocumentoInformacionPrecontractual(Guid idOperacion)
        {
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetDocumentoInformacionPrecontractualResponse>(() =>
            {
                return _segurosVidaService.GetDocumentoInformacionPrecontractual(idOperacion);
            });
        }

        /// <summary>
        /// Has the same shape as GetDocumentoInformacionPrecontractual, but calls a different
        /// service method.
        /// </summary>
        public async Task<GetDocumentoInformacionPreviaContratoResponse> GetDocumentoInformacionPreviaContrato(Guid idOperacion)
        {
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetDocumentoInformacionPreviaContratoResponse>(() =>
            {
                return _segurosVidaService.GetDocumentoInformacionPreviaContrato(idOperacion);
            });
        }

        /// <summary>
        /// Unlike the other document getters, this one is keyed by a string caseId rather than a
        /// Guid.
        /// </summary>
        public async Task<GetDocumentoCuestionarioSaludResponse> GetDocumentoCuestionarioSalud(string caseId)
        {
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetDocumentoCuestionarioSaludResponse>(() =>
            {
                return _segurosVidaService.GetDocumentoCuestionarioSalud(caseId);
            });
        }

        /// <summary>
        /// Passes the operation id straight through, with no check on its value.
        /// </summary>
        public async Task<GetDocumentoCondicionesResponse> GetDocumentoCondiciones(Guid idOperacion)
        {
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetDocumentoCondicionesResponse>(() =>
            {
                return _segurosVidaService.GetDocumentoCondiciones(idOperacion);
            });
        }

        /// <summary>
        /// This starts the questionnaire signing that FirmarCuestionarioSuscripcionFinalizar
        /// completes.
        /// </summary>
        public async Task<FirmarCuestionarioSuscripcionIniciarResponse> FirmarCuestionarioSuscripcionIniciar(FirmarCuestionarioSuscripcionIniciarRequest request)
        {
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FirmarCuestionarioSuscripcionIniciarResponse>(() =>
            {
                return _segurosVidaService.FirmarCuestionarioSuscripcionIniciar(request);
            });
        }

        /// <summary>
        /// Uses the shared FinalizarOperacionRequest; the response type is what separates it from
        /// FinalizarFirmaContratacion.
        /// </summary>
        public async Task<FirmarCuestionarioSuscripcionFinalizarResponse> FirmarCuestionarioSuscripcionFinalizar(FinalizarOperacionRequest request)
        {
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FirmarCuestionarioSuscripcionFinalizarResponse>(() =>
            {
                return _segurosVidaService.FirmarCuestionarioSuscripcionFinalizar(request);
            });
        }

        /// <summary>
        /// numSeguro is forwarded as given; any formatting or validation is left to the service.
        /// </summary>
        public async Task<ObtenerDetalleSeguroVidaResponse> ObtenerDetalleSeguroVida(string numSeguro)
        {
            var _segurosVidaService = Mvx.IoCProvider.Resolve<ISegurosVidaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerDetalleSeguroVidaResponse>(() =>
            {
                return _segurosVidaService.ObtenerDetalleSeguroVida(numSeguro);
            });
        }
    }
}
