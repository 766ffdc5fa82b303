/*
 * Exposes Correos Cash operations as async methods. Each method resolves ICorreosCashService and
 * ICacheService from the MvvmCross container at call time and hands the service call to the cache
 * service as a deferred lambda. Seventeen methods use the no-cache wrapper; only
 * GetParametrosEnvio and GetParametrosIngreso use the cached wrapper, each under its own file key.
 * Signing comes in Iniciar/Finalizar pairs for EnvioDomicilio, EnvioOficina, their cancellations
 * and IngresoEfectivo: every Iniciar method returns IniciarOperacionResponse and every Finalizar
 * method takes FinalizarOperacionRequest. The class holds no fields.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.Response;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System.Threading.Tasks;
using static TorteZa.Core.Helpers.Constants;

namespace TorteZa.Core.JaltatixManagers.CorreosCash
{
    public class CorreosCashManager : ICorreosCashManager
    {
        /// <summary>
        /// The request type is the shared FinalizarOperacionRequest, so the choice of operation to
        /// finalise comes from which method is called, not from the request.
        /// </summary>
        public async Task<FinalizarFirmaCancelarEnvioDomicilioCorreosCashResponse> ConfirmarCancelacionEnvioDomicilioFinalizarFirma(FinalizarOperacionRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FinalizarFirmaCancelarEnvioDomicilioCorreosCashResponse>
                (() => _correosCashService.ConfirmarCancelacionEnvioDomicilioFinalizarFirma(request));
        }

        /// <summary>
        /// The IniciarOperacionResponse type is shared by every Iniciar method here, so the
        /// response type alone does not tell which flow it came from.
        /// </summary>
        public async Task<IniciarOperacionResponse> ConfirmarCancelacionEnvioDomicilioIniciarFirma(IniciarFirmaCancelarEnvioDomicilioCorreosCashRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<IniciarOperacionResponse>
                (() => _correosCashService.ConfirmarCancelacionEnvioDomicilioIniciarFirma(request));
        }

        /// <summary>
        /// Finalising counterpart for cancelling an EnvioOficina send; it returns its own response
        /// type, unlike the shared Iniciar response.
        /// </summary>
        public async Task<FinalizarFirmaCancelarEnvioOficinaCorreosCashResponse> ConfirmarCancelacionEnvioOficinaFinalizarFirma(FinalizarOperacionRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FinalizarFirmaCancelarEnvioOficinaCorreosCashResponse>
                (() => _correosCashService.ConfirmarCancelacionEnvioOficinaFinalizarFirma(request));
        }

        /// <summary>
        /// The request type is specific to office-send cancellation, even though the response type
        /// is the shared one.
        /// </summary>
        public async Task<IniciarOperacionResponse> ConfirmarCancelacionEnvioOficinaIniciarFirma(IniciarFirmaCancelarEnvioOficinaCorreosCashRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<IniciarOperacionResponse>
                (() => _correosCashService.ConfirmarCancelacionEnvioOficinaIniciarFirma(request));
        }

        /// <summary>
        /// Finalises the EnvioDomicilio signing with the same shared request type as the
        /// cancellation flows.
        /// </summary>
        public async Task<FinalizarFirmaEnvioDomicilioCorreosCashResponse> ConfirmarEnvioDomicilioFinalizarFirma(FinalizarOperacionRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FinalizarFirmaEnvioDomicilioCorreosCashResponse>
                (() => _correosCashService.ConfirmarEnvioDomicilioFinalizarFirma(request));
        }

        /// <summary>
        /// Starts the EnvioDomicilio signing; the request is captured by the lambda and passed to
        /// the service unchanged.
        /// </summary>
        public async Task<IniciarOperacionResponse> ConfirmarEnvioDomicilioIniciarFirma(IniciarFirmaEnvioDomicilioCorreosCashRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<IniciarOperacionResponse>
                (() => _correosCashService.ConfirmarEnvioDomicilioIniciarFirma(request));
        }

        /// <summary>
        /// Finalising half of the EnvioOficina pair, routed through the no-cache wrapper like every
        /// signing call.
        /// </summary>
        public async Task<FinalizarFirmaEnvioOficinaCorreosCashResponse> ConfirmarEnvioOficinaFinalizarFirma(FinalizarOperacionRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FinalizarFirmaEnvioOficinaCorreosCashResponse>
                (() => _correosCashService.ConfirmarEnvioOficinaFinalizarFirma(request));
        }

        /// <summary>
        /// Starts the EnvioOficina signing; only the request type distinguishes it from the other
        /// Iniciar methods.
        /// </summary>
        public async Task<IniciarOperacionResponse> ConfirmarEnvioOficinaIniciarFirma(IniciarFirmaEnvioOficinaCorreosCashRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<IniciarOperacionResponse>
                (() => _correosCashService.ConfirmarEnvioOficinaIniciarFirma(request));
        }

        /// <summary>
        /// Finalises the IngresoEfectivo signing and returns its own response type.
        /// </summary>
        public async Task<FinalizarFirmaIngresoEfectivoCorreosCashResponse> ConfirmarIngresoEfectivoFinalizarFirma(FinalizarOperacionRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FinalizarFirmaIngresoEfectivoCorreosCashResponse>
                (() => _correosCashService.ConfirmarIngresoEfectivoFinalizarFirma(request));
        }

        /// <summary>
        /// Starts the IngresoEfectivo signing with a request type specific to this flow.
        /// </summary>
        public async Task<IniciarOperacionResponse> ConfirmarIngresoEfectivoIniciarFirma(IniciarFirmaIngresoEfectivoCorreosCashRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<IniciarOperacionResponse>
                (() => _correosCashService.ConfirmarIngresoEfectivoIniciarFirma(request));
        }

        /// <summary>
        /// Sends cash through the no-cache wrapper, with no cache key involved.
        /// </summary>
        public async Task<EnviarEfectivoCorreosCashResponse> EnviarEfectivo(EnviarEfectivoCorreosCashRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<EnviarEfectivoCorreosCashResponse>
                (() => _correosCashService.EnviarEfectivo(request));
        }

        /// <summary>
        /// idOperacion is a string here, unlike the Guid used for Comex lookups, and reaches the
        /// service unchanged through the lambda.
        /// </summary>
        public async Task<GetDetalleEnvioCorreosCashResponse> GetDetalleEnvio(string idOperacion)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetDetalleEnvioCorreosCashResponse>
                (() => _correosCashService.GetDetalleEnvio(idOperacion));
        }

        /// <summary>
        /// Mirrors GetDetalleEnvio for deposits; it takes the same string id but returns a
        /// different response type.
        /// </summary>
        public async Task<GetDetalleIngresoCorreosCashResponse> GetDetalleIngreso(string idOperacion)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetDetalleIngresoCorreosCashResponse>
                (() => _correosCashService.GetDetalleIngreso(idOperacion));
        }

        /// <summary>
        /// The filter request is captured by the lambda, so the service receives exactly what the
        /// caller built.
        /// </summary>
        public async Task<GetOperacionesCorreosCashResponse> GetOperaciones(GetOperacionesCorreosCashRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetOperacionesCorreosCashResponse>
                (() => _correosCashService.GetOperaciones(request));
        }

        /// <summary>
        /// Cached under correoscash_parametros_envio.txt with CACHE_SHORTER and a true flag; the
        /// lambda defers the service call, so the cache service decides whether it runs.
        /// </summary>
        public async Task<GetParametrosEnvioCorreosCashResponse> GetParametrosEnvio()
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix<GetParametrosEnvioCorreosCashResponse>
                ("correoscash_parametros_envio.txt", CACHE_SHORTER, () => _correosCashService.GetParametrosEnvio(), true);
        }

        /// <summary>
        /// Same pattern as GetParametrosEnvio under a separate key, so the two parameter sets are
        /// stored apart and changing one key does not affect the other.
        /// </summary>
        public async Task<GetParametrosIngresoCorreosCashResponse> GetParametrosIngreso()
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix<GetParametrosIngresoCorreosCashResponse>
                ("correoscash_parametros_ingreso.txt", CACHE_SHORTER, () => _correosCashService.GetParametrosIngreso(), true);
        }

        /// <summary>
        /// Takes no arguments yet goes through the no-cache wrapper, unlike the two parameter
        /// lookups.
        /// </summary>
        public async Task<GetRecursosCorreosCashResponse> GetRecursosCorreosCash()
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetRecursosCorreosCashResponse>
                (() => _correosCashService.GetRecursosCorreosCash());
        }

        /// <summary>
        /// Starts a cash-send cancellation with a request type that differs from the Iniciar
        /// signing requests above.
        /// </summary>
        public async Task<CancelarEnvioCorreosCashResponse> IniciarCancelacionEnvioEfectivo(CancelarEnvioCorreosCashRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<CancelarEnvioCorreosCashResponse>
                (() => _correosCashService.IniciarCancelacionEnvioEfectivo(request));
        }

        /// <summary>
        /// Starts a cash deposit; like the other no-cache calls, it passes no key to the cache
        /// service.
        /// </summary>
        public async Task<IngresarEfectivoCorreosCashResponse> IniciarIngresoEfectivo(IngresarEfectivoCorreosCashRequest request)
        {
            var _correosCashService = Mvx.IoCProvider.Resolve<ICorreosCashService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<IngresarEfectivoCorreosCashResponse>
                (() => _correosCashService.IniciarIngresoEfectivo(request));
        }
    }
}
