/*
 * Forwards each step of a card contracting flow and a card model change flow to
 * ITarjetasContratacionService, and returns its typed response unchanged. Every call is handed as
 * a lambda to ICacheService.GetDataNoCacheJaltatix. Each method resolves both services from the
 * MvvmCross IoC container when it runs, so the class holds no fields and keeps nothing between
 * calls. The caller must keep the operation Guid and pass it to each later document, signing and
 * proof method. GetOpinatorUrl is the only method that uses another path, asking IEncuestasManager
 * instead. No method catches exceptions, so any failure reaches the caller through the awaited
 * task.
 */
using System;
using System.Threading.Tasks;
using MvvmCross;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion;
using TorteZa.Core.Services.Jaltatix.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Opinator;

namespace TorteZa.Core.JaltatixManagers.TrajetasContratacion
{
    /// <summary>
    /// Because the object carries no state, a new instance and a shared one behave the same, and
    /// the order of calls is left entirely to the caller.
    /// </summary>
    public class TarjetaContratacionManager : ITarjetaContratacionManager
    {
        #region METODOS
        public async Task<GetDatosMaestrosTarjetaResponse> GetDatosMaestrosTarjetas()
        {
            // Resolved on each call rather than kept in a field, so the lookup reflects whatever
            // the container holds at that moment.
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            // Every request goes through GetDataNoCacheJaltatix with a lambda, so the service
            // call only starts inside the cache service. Card data, simulations and operation
            // state must not come from a stored copy, and the response type given here must match
            // the one the service returns.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetDatosMaestrosTarjetaResponse>(() => service.GetDatosMaestrosTarjetas());
            // Returned as the cache service produced it, with no null check or inspection of the
            // response content.
            return response;
        }

        public async Task<GetDatosBasicosTarjetaResponse> GetDatosBasicosProducto(string producto)
        
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            // producto is not checked here, so a null or empty string reaches the service exactly
            // as given.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetDatosBasicosTarjetaResponse>(() => service.GetDatosBasicosProducto(producto));

            return response;
        }

        public async Task<SimularContratacionTarjetaResponse> SimularContratacionTarjeta(SimularContratacionTarjetaRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            // The lambda captures the request reference, not a copy, so the service receives the
            // same object the caller built.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<SimularContratacionTarjetaResponse>(() => service.SimularContratacionTarjeta(request));

            return response;
        }

        public async Task<ObtenerPrecontratoContratacionTarjetaResponse> ObtenerPrecontratoContratacionTarjeta(Guid idOperacion)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            // idOperacion is passed through without validation, so Guid.Empty is not rejected at
            // this layer.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerPrecontratoContratacionTarjetaResponse>(() => service.ObtenerPrecontratoContratacionTarjeta(idOperacion));

            return response;
        }

        public async Task<ObtenerContratoContratacionTarjetaResponse> ObtenerContratoContratacionTarjeta(Guid idOperacion)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerContratoContratacionTarjetaResponse>(() => service.ObtenerContratoContratacionTarjeta(idOperacion));

            return response;
        }

        public async Task<ObtenerAnexoDatosContratacionTarjetaResponse> ObtenerAnexoDatosContratacionTarjeta(Guid idOperacion)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerAnexoDatosContratacionTarjetaResponse>(() => service.ObtenerAnexoDatosContratacionTarjeta(idOperacion));

            return response;
        }

        public async Task<ObtenerDocumentoIneContratacionTarjetaResponse> ObtenerDocumentoIneContratacionTarjeta(Guid idOperacion)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerDocumentoIneContratacionTarjetaResponse>(() => service.ObtenerDocumentoIneContratacionTarjeta(idOperacion));

            return response;
        }

        public async Task<FirmarPrecontratoContratacionTarjetaResponse> FirmarPrecontratoContratacionTarjeta(Guid idOperacion)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            // The request is constructed inside the lambda and nothing is set on it here, so this
            // signing call carries no caller data beyond idOperacion.
            // FirmarPrecontratoAltaModeloTarjeta differs: there the caller supplies the request.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FirmarPrecontratoContratacionTarjetaResponse>(() => service.FirmarPrecontratoContratacionTarjeta(idOperacion, new FirmarPrecontratoContratacionTarjetaRequest()));

            return response;
        }

        public async Task<IniciarContratacionTarjetaResponse> IniciarContratacionTarjeta(IniciarContratacionTarjetaRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<IniciarContratacionTarjetaResponse>(() => service.IniciarContratacionTarjeta(request));

            return response;
        }

        public async Task<FinalizarContratacionTarjetaResponse> FinalizarContratacionTarjeta(FinalizarOperacionRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            // FinalizarOperacionRequest is the same input type for the contracting, model change
            // and duplicate finalize methods. Only the generic response type and the service
            // method pick which operation is closed, so the wrong method here would finalize a
            // different flow.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FinalizarContratacionTarjetaResponse>(() => service.FinalizarContratacionTarjeta(request));

            return response;
        }

        public async Task<ObtenerJustificanteContratacionTarjetaResponse> ObtenerJustificanteContratacionTarjeta(Guid idOperacion)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            // The proof call needs only the Guid. The caller still holds the Guid after
            // finalizing, because no step here clears or replaces it.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerJustificanteContratacionTarjetaResponse>(() => service.ObtenerJustificanteContratacionTarjeta(idOperacion));

            return response;
        }

        /// <summary>
        /// Unlike every other method, this one skips ICacheService and asks the survey manager
        /// directly.
        /// </summary>
        public async Task<string> GetOpinatorUrl()
        {
            var encuestasManager = Mvx.IoCProvider.Resolve<IEncuestasManager>();
            // The survey type is fixed to TipoEncuestaOpinator.Tarjeta, and whatever string the
            // manager returns, including null, goes straight back.
            return await encuestasManager.ObtenerEncuestaOpinator(TipoEncuestaOpinator.Tarjeta);
        }
        #endregion

        #region ModificarTarjetasManager

        #region AltaModeloTarjeta

        /// <summary>
        /// nTarjeta is forwarded unchanged, with no format or null check, to the model change
        /// service call.
        /// </summary>
        public async Task<GetCaracteristicasTarjetaResponse> GetCaracteristicasTarjeta(string nTarjeta)
        {

            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<GetCaracteristicasTarjetaResponse>(() => service.GetCaracteristicasTarjeta(nTarjeta));

            return response;
        }

        public async Task<SimularAltaModeloTarjetaResponse> SimularAltaModeloTarjeta(SimularAltaModeloTarjetaRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            // A simulation goes through the same cache service path as the state-changing calls,
            // so it is not treated differently at this layer.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<SimularAltaModeloTarjetaResponse>(() => service.SimularAltaModeloTarjeta(request));

            return response;
        }

        public async Task<IniciarAltaModeloTarjetaResponse> IniciarAltaModeloTarjeta(IniciarAltaModeloTarjetaRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            // As in the contracting flow, this manager does not keep the start response. Any
            // operation Guid the caller needs later must be read from that response and kept by
            // the caller.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<IniciarAltaModeloTarjetaResponse>(() => service.IniciarAltaModeloTarjeta(request));

            return response;
        }

        public async Task<FinalizarAltaModeloTarjetaResponse> FinalizarAltaModeloTarjeta(FinalizarOperacionRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            // This call shares FinalizarOperacionRequest with the other finalize methods.
            // FinalizarAltaModeloTarjetaResponse, given as the generic type, must match what the
            // service method returns.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FinalizarAltaModeloTarjetaResponse>(() => service.FinalizarAltaModeloTarjeta(request));

            return response;
        }

        public async Task<ObtenerJustificanteAltaModeloTarjetaResponse> ObtenerJustificanteAltaModeloTarjeta(Guid idOperacion)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerJustificanteAltaModeloTarjetaResponse>(() => service.ObtenerJustificanteAltaModeloTarjeta(idOperacion));

            return response;
        }

        public async Task<ObtenerPrecontratoAltaModeloTarjetaResponse> ObtenerPrecontratoAltaModeloTarjeta(Guid idOperacion)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerPrecontratoAltaModeloTarjetaResponse>(() => service.ObtenerPrecontratoAltaModeloTarjeta(idOperacion));

            return response;
        }

        /// <summary>
        /// The caller builds the signing request here and the Guid travels beside it as a separate
        /// argument. Both are captured by the lambda as passed.
        /// </summary>
        public async Task<FirmarPrecontratoAltaModeloTarjetaResponse> FirmarPrecontratoAltaModeloTarjeta(Guid idOperacion, FirmarPrecontratoAltaModeloTarjetaRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            // Both idOperacion and request are forwarded in that order. If one of them does not
            // belong to the same operation as the other, nothing here detects it.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FirmarPrecontratoAltaModeloTarjetaResponse>(() => service.FirmarPrecontratoAltaModeloTarjeta(idOperacion, request));

            return response;
        }

        public async Task<ObtenerDocumentoIneAltaModeloTarjetaResponse> ObtenerDocumentoIneAltaModeloTarjeta(Guid idOperacion)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerDocumentoIneAltaModeloTarjetaResponse>(() => service.ObtenerDocumentoIneAltaModeloTarjeta(idOperacion));

            return response;
        }
        #endregion
        #region Duplicado
        /// <summary>
        /// The duplicate variant has its own start and finalize calls, and its own request and
        /// response types. It has no document or signing methods of its own in this class.
        /// </summary>
        public async Task<IniciarAltaModeloDuplicadoTarjetaResponse> IniciarAltaModeloDuplicadoTarjeta(IniciarAltaModeloDuplicadoTarjetaRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<IniciarAltaModeloDuplicadoTarjetaResponse>(() => service.IniciarAltaModeloDuplicadoTarjeta(request));

            return response;
        }

        public async Task<FinalizarAltaModeloDuplicadoTarjetaResponse> FinalizarAltaModeloDuplicadoTarjeta(FinalizarOperacionRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            // Same finalize input as the other flows. The duplicate response type is what tells
            // the call apart here.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<FinalizarAltaModeloDuplicadoTarjetaResponse>(() => service.FinalizarAltaModeloDuplicadoTarjeta(request));

            return response;
        }
        #endregion

        /// <summary>
        /// Although placed after the duplicate region, this reads annex data for the model change
        /// flow by idOperacion, in the same way as ObtenerAnexoDatosContratacionTarjeta does for
        /// contracting.
        /// </summary>
        public async Task<ObtenerAnexoDatosAltaModeloTarjetaResponse> ObtenerAnexoDatosAltaModeloTarjeta(Guid idOperacion)
        {
            var service = Mvx.IoCProvider.Resolve<ITarjetasContratacionService>();

            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix<ObtenerAnexoDatosAltaModeloTarjetaResponse>(() => service.ObtenerAnexoDatosAltaModeloTarjeta(idOperacion));

            return response;
        }
        #endregion
    }
}
