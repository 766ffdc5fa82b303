/*
 * Forwards the mobile banking card operations (ConsultarPin, ConsultarCvv, CambiarEstadoTarjeta,
 * CambiarLimites, BloquearTarjeta, CambioModalidadPagoV2 and ActivacionTarjetaV2) to
 * ITarjetasOperatoriaService. Every method except the two Firmar methods and GetOpinatorUrl hands
 * its service call to ICacheService.GetDataNoCacheJaltatix as a lambda. The wrapper therefore
 * starts the request, and this class returns whatever the wrapper yields without inspecting it.
 * The class holds no fields, so no state passes between methods; any identifier that links an
 * Iniciar step to its Finalizar step, receipt or contract fetch travels through the caller.
 * BloquearTarjeta also clears a locally stored entry after its call, and GetOpinatorUrl goes to
 * the survey manager instead of the card service.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Opinator;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Tarjetas
{
    /// <summary>
    /// Thin pass-through to ITarjetasOperatoriaService. Every method resolves its dependencies from
    /// the MvvmCross container when it is called, not in a constructor, so registrations done after
    /// this manager is built still take effect. Most calls are wrapped in GetDataNoCacheJaltatix,
    /// which by its name skips any stored copy and goes to the server each time.
    /// </summary>
    public class TarjetasOperatoriaManager : ITarjetasOperatoriaManager
    {
        /// <summary>
        /// Starts the ConsultarPin operation. Like every Iniciar method here it returns
        /// IniciarOperacionResponse, and nothing from that response is kept by the manager for the
        /// later Finalizar call.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarConsultarPin(string tarjeta, ConsultarPinTarjetaIniciarRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            // The lambda is only built here, not run, so the service call starts when the wrapper
            // invokes it. tarjeta and request are captured by the closure and reach the service
            // unchanged.
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.IniciarConsultarPin(tarjeta, request); });
            return response;
        }

        /// <summary>
        /// All Finalizar methods take the same FinalizarOperacionRequest type. The caller must fill
        /// it from the matching Iniciar step, because this class does not remember that step.
        /// </summary>
        public async Task<ConsultarPinTarjetaFinalizarResponse> FinalizarConsultarPin(string tarjeta, FinalizarOperacionRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.FinalizarConsultarPin(tarjeta, request); });

            return response;
        }

        /// <summary>
        /// The receipt id is a string here and for the CVV receipt, but a Guid for
        /// GetJustificanteCambioLimites and GetJustificanteActivarTarjeta. Callers need the form
        /// each method expects.
        /// </summary>
        public async Task<GetJustificanteConsultarPinTarjetaResponse> GetJustificanteConsultarPinTarjeta(string idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.GetJustificanteConsultarPinTarjeta(idOperacion); });

            return response;
        }

        /// <summary>
        /// Same Iniciar pattern as the PIN flow, applied to the card state change.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarCambiarEstadoTarjeta(string tarjeta, IniciarCambiarEstadoTarjetaRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.IniciarCambiarEstadoTarjeta(tarjeta, request); });
            return response;
        }

        public async Task<FinalizarCambiarEstadoTarjetaResponse> FinalizarCambiarEstadoTarjeta(string tarjeta, FinalizarOperacionRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.FinalizarCambiarEstadoTarjeta(tarjeta, request); });

            return response;
        }

        /// <summary>
        /// The manager method is named IniciarCambioLimites but calls the service's
        /// IniciarCambiarLimites. The same holds for the Finalizar pair below, so renaming one side
        /// does not rename the other.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarCambioLimites(string tarjeta, CambiarLimitesIniciarRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.IniciarCambiarLimites(tarjeta, request); });
            return response;
        }

        /// <summary>
        /// Completes the limits change begun by IniciarCambioLimites. The request again carries
        /// whatever links the two steps.
        /// </summary>
        public async Task<CambiarLimitesFinalizarResponse> FinalizarCambioLimites(string tarjeta, FinalizarOperacionRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.FinalizarCambiarLimites(tarjeta, request); });

            return response;
        }

        /// <summary>
        /// There is no limits-specific receipt call on the service. This uses the generic
        /// internal-operation receipt with a fixed operation type.
        /// </summary>
        public async Task<GetJustificanteOperacionTarjetaResponse> GetJustificanteCambioLimites(Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            // GetJustificanteActivarTarjeta makes the same service call with
            // TipoOperatoriaInternaTarjeta.ActivarTarjeta. The enum value is what tells the two
            // receipts apart, so passing an activation id here asks the service for the wrong
            // operation type.
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.GetJustificanteOperacionInternaTarjeta(TipoOperatoriaInternaTarjeta.CambiarLimitesDiariosGlobales, idOperacion); });

            return response;
        }

        /// <summary>
        /// Unlike most card operations here, blocking is a single call with no Iniciar/Finalizar
        /// pair.
        /// </summary>
        public async Task<BloquearTarjetaResponse> BloquearTarjeta(string tarjeta, BloquearTarjetaRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.BloquearTarjeta(tarjeta, request); });
            // The clear runs only after the awaited service call returns. If that call throws, the
            // exception leaves the method first and the stored entry stays. If it returns a
            // response of any content, the entry is cleared anyway. Only data held under the
            // literal key "tarjetas.txt" is affected.
            await _cacheService.ClearPrivateData("tarjetas.txt");
            return response;
        }

        /// <summary>
        /// The CVV methods take no separate tarjeta argument; only the request object reaches the
        /// service.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarConsultarCvv(IniciarOperacionConsultarCvvTarjetaRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.IniciarConsultarCvv(request); });
            return response;
        }

        /// <summary>
        /// Finalizing the CVV query returns its own response type rather than a shared one.
        /// Whatever the service puts in it is passed back as is.
        /// </summary>
        public async Task<FinalizarOperacionConsultarCvvTarjetaResponse> FinalizarConsultarCvv(FinalizarOperacionRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.FinalizarConsultarCvv(request); });

            return response;
        }

        /// <summary>
        /// As with the PIN receipt, the operation id is passed as a string.
        /// </summary>
        public async Task<GetJustificanteConsultarCvvTarjetaResponse> GetJustificanteConsultarCvvTarjeta(string idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.GetJustificanteConsultarCvvTarjeta(idOperacion); });

            return response;
        }

        /// <summary>
        /// Uses neither the card service nor the cache wrapper. The survey type is fixed to
        /// BancaMovilTarjetasBloqueadas whichever card operation the caller just made, and the
        /// returned string is passed through untouched.
        /// </summary>
        public async Task<string> GetOpinatorUrl()
        {
            var _encuestasManager = Mvx.IoCProvider.Resolve<IEncuestasManager>();

            return await _encuestasManager.ObtenerEncuestaOpinator(TipoEncuestaOpinator.BancaMovilTarjetasBloqueadas);
        }

        /// <summary>
        /// Returning the awaited call directly behaves the same as storing it in a local first, as
        /// the other methods do.
        /// </summary>
        public async Task<SimularCambioModalidadPagoV2Response> SimularCambioModalidadPagoV2(string tarjeta, SimularCambioModalidadPagoV2Request request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.SimularCambioModalidadPagoV2(tarjeta, request); });
        }

        /// <summary>
        /// Starts the V2 payment-mode change after any SimularCambioModalidadPagoV2 call. This
        /// class does not enforce that order; it only forwards each call.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarCambioModalidadPagoV2(string tarjeta, IniciarCambioModalidadPagoV2Request request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.IniciarCambioModalidadPagoV2(tarjeta, request); });
            return response;
        }

        public async Task<FinalizarCambioModalidadPagoV2Response> FinalizarCambioModalidadPagoV2(string tarjeta, FinalizarOperacionRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.FinalizarCambioModalidadPagoV2(tarjeta, request); });
        }


        /// <summary>
        /// The payment-mode document methods take (Guid idOperacion, string tarjeta), while the
        /// activation ones take (string tarjeta, Guid idOperacion). Because the two types differ,
        /// swapping positional arguments fails to compile rather than sending the wrong values.
        /// </summary>
        public async Task<GetPrecontratoCambioModalidadPagoTarjetaV2Response> GetPrecontratoCambioModalidadPagoTarjetaV2(Guid idOperacion, string tarjeta)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.GetPrecontratoCambioModalidadPagoTarjetaV2(idOperacion, tarjeta); });
        }

        /// <summary>
        /// Fetches the INE document for the same operation id and card as the precontract call
        /// above, each time from a freshly resolved service.
        /// </summary>
        public async Task<GetDocumentoIneCambioModalidadPagoTarjetaV2Response> GetDocumentoIneCambioModalidadPagoTarjeta(Guid idOperacion, string tarjeta)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.GetDocumentoIneCambioModalidadPagoTarjeta(idOperacion, tarjeta); });
        }

        /// <summary>
        /// Fetches the contract for the payment-mode change. It takes the same Guid and card pair
        /// as the precontract and INE document calls.
        /// </summary>
        public async Task<GetContratoCambioModalidadPagoTarjetaV2Response> GetContratoCambioModalidadPagoTarjeta(Guid idOperacion, string tarjeta)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.GetContratoCambioModalidadPagoTarjeta(idOperacion, tarjeta); });
        }

        /// <summary>
        /// Calls the service directly, without GetDataNoCacheJaltatix. Any handling that wrapper
        /// applies, and any error translation it does, does not happen here.
        /// </summary>
        public async Task FirmarPrecontratoCambioModalidadPagoTarjetaV2(Guid idOperacion, string tarjeta)
        {
            // Only the operation service is resolved; the cache service is not needed since no
            // wrapper is used.
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            await _tarjetaOperatoriaService.FirmarPrecontratoCambioModalidadPagoTarjetaV2(idOperacion, tarjeta);
        }

        /// <summary>
        /// The activation flow mirrors the payment-mode flow: simulate, precontract, sign,
        /// Iniciar/Finalizar, then contract, INE document and receipt. Each step is a separate
        /// forwarded call.
        /// </summary>
        public async Task<SimularActivacionTarjetaV2Response> SimularActivacionTarjetaV2(string tarjeta, SimularActivacionTarjetaV2Request request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.SimularActivacionTarjetaV2(tarjeta, request); });
        }

        public async Task<GetPrecontratoActivacionTarjetaV2Response> GetPrecontratoActivacionTarjetaV2(string tarjeta, Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.GetPrecontratoActivacionTarjetaV2(tarjeta, idOperacion); });
        }

        /// <summary>
        /// Like the other Firmar method, this calls the service without the wrapper and returns no
        /// result. Any exception from the service reaches the caller directly through the await.
        /// </summary>
        public async Task FirmarPrecontratoActivacionTarjetaV2(string tarjeta, Guid idOperacion)
        {
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            await _tarjetaOperatoriaService.FirmarPrecontratoActivacionTarjetaV2(tarjeta, idOperacion);
        }

        public async Task<IniciarOperacionResponse> IniciarActivacionTarjetaV2(string tarjeta, IniciarActivacionTarjetaV2Request request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.IniciarActivacionTarjetaV2(tarjeta, request); });
        }

        /// <summary>
        /// Completes an activation begun by IniciarActivacionTarjetaV2, using the shared
        /// FinalizarOperacionRequest.
        /// </summary>
        public async Task<FinalizarActivacionTarjetaV2Response> FinalizarActivacionTarjetaV2(string tarjeta, FinalizarOperacionRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.FinalizarActivacionTarjetaV2(tarjeta, request); });
        }

        public async Task<GetContratoActivacionTarjetaV2Response> GetContratoActivacionTarjetaV2(string tarjeta, Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.GetContratoActivacionTarjetaV2(tarjeta, idOperacion); });
        }

        public async Task<GetDocumentoIneActivacionTarjetaV2Response> GetDocumentoIneActivacionTarjetaV2(string tarjeta, Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.GetDocumentoIneActivacionTarjetaV2(tarjeta, idOperacion); });
        }

        /// <summary>
        /// Takes a Guid id, unlike the PIN and CVV receipts, and shares its response type with
        /// GetJustificanteCambioLimites.
        /// </summary>
        public async Task<GetJustificanteOperacionTarjetaResponse> GetJustificanteActivarTarjeta(Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaService>();
            // Uses the same generic receipt call as the limits receipt. Only the ActivarTarjeta
            // value selects the activation receipt.
            var response = await _cacheService.GetDataNoCacheJaltatix(() => { return _tarjetaOperatoriaService.GetJustificanteOperacionInternaTarjeta(TipoOperatoriaInternaTarjeta.ActivarTarjeta, idOperacion); });
            return response;
        }
    }
}
