/*
 * Declares the awaitable contract for card operations. Most flows have separate Iniciar and
 * Finalizar calls: Iniciar returns the shared IniciarOperacionResponse and Finalizar takes the
 * shared FinalizarOperacionRequest. Most calls also pass the card as a string tarjeta next to the
 * request. The V2 payment-mode and activation flows add simulation, pre-contract, signing,
 * contract and Ine-document calls, each keyed by a Guid idOperacion.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Tarjetas
{
    public interface ITarjetasOperatoriaManager
    {
        Task<IniciarOperacionResponse> IniciarConsultarPin(string tarjeta, ConsultarPinTarjetaIniciarRequest request);

        Task<ConsultarPinTarjetaFinalizarResponse> FinalizarConsultarPin(string tarjeta, FinalizarOperacionRequest request);

        /// <summary>
        /// The operation id here is a string, as in GetJustificanteConsultarCvvTarjeta, whereas the
        /// other receipt calls take a Guid.
        /// </summary>
        Task<GetJustificanteConsultarPinTarjetaResponse> GetJustificanteConsultarPinTarjeta(string idOperacion);

        Task<IniciarOperacionResponse> IniciarCambiarEstadoTarjeta(string tarjeta, IniciarCambiarEstadoTarjetaRequest request);

        Task<FinalizarCambiarEstadoTarjetaResponse> FinalizarCambiarEstadoTarjeta(string tarjeta, FinalizarOperacionRequest request);

        Task<IniciarOperacionResponse> IniciarCambioLimites(string tarjeta, CambiarLimitesIniciarRequest request);

        Task<CambiarLimitesFinalizarResponse> FinalizarCambioLimites(string tarjeta, FinalizarOperacionRequest request);

        Task<GetJustificanteOperacionTarjetaResponse> GetJustificanteCambioLimites(Guid idOperacion);

        Task<BloquearTarjetaResponse> BloquearTarjeta(string tarjeta, BloquearTarjetaRequest request);

        /// <summary>
        /// The CVV calls take no tarjeta argument, so the request alone must carry what identifies
        /// the card.
        /// </summary>
        Task<IniciarOperacionResponse> IniciarConsultarCvv(IniciarOperacionConsultarCvvTarjetaRequest request);

        Task<FinalizarOperacionConsultarCvvTarjetaResponse> FinalizarConsultarCvv(FinalizarOperacionRequest request);

        Task<GetJustificanteConsultarCvvTarjetaResponse> GetJustificanteConsultarCvvTarjeta(string idOperacion);

        /// <summary>
        /// This is the only call that returns a bare string.
        /// </summary>
        Task<string> GetOpinatorUrl();

        Task<SimularCambioModalidadPagoV2Response> SimularCambioModalidadPagoV2(string tarjeta, SimularCambioModalidadPagoV2Request request);

        Task<IniciarOperacionResponse> IniciarCambioModalidadPagoV2(string tarjeta, IniciarCambioModalidadPagoV2Request request);

        Task<FinalizarCambioModalidadPagoV2Response> FinalizarCambioModalidadPagoV2(string tarjeta, FinalizarOperacionRequest request);

        /// <summary>
        /// Here idOperacion comes before tarjeta, but the activation calls below put tarjeta first.
        /// Because Guid and string differ in type, swapped positional arguments fail to compile
        /// instead of silently mixing them up.
        /// </summary>
        Task<GetPrecontratoCambioModalidadPagoTarjetaV2Response> GetPrecontratoCambioModalidadPagoTarjetaV2(Guid idOperacion, string tarjeta);

        Task<GetDocumentoIneCambioModalidadPagoTarjetaV2Response> GetDocumentoIneCambioModalidadPagoTarjeta(Guid idOperacion, string tarjeta);

        Task<GetContratoCambioModalidadPagoTarjetaV2Response> GetContratoCambioModalidadPagoTarjeta(Guid idOperacion, string tarjeta);

        /// <summary>
        /// Returns a plain Task with no result, so callers learn only whether the call completed or
        /// threw. FirmarPrecontratoActivacionTarjetaV2 behaves the same way.
        /// </summary>
        Task FirmarPrecontratoCambioModalidadPagoTarjetaV2(Guid idOperacion, string tarjeta);

        Task<SimularActivacionTarjetaV2Response> SimularActivacionTarjetaV2(string tarjeta, SimularActivacionTarjetaV2Request request);

        Task<GetPrecontratoActivacionTarjetaV2Response> GetPrecontratoActivacionTarjetaV2(string tarjeta, Guid idOperacion);

        Task FirmarPrecontratoActivacionTarjetaV2(string tarjeta, Guid idOperacion);

        Task<IniciarOperacionResponse> IniciarActivacionTarjetaV2(string tarjeta, IniciarActivacionTarjetaV2Request request);

        Task<FinalizarActivacionTarjetaV2Response> FinalizarActivacionTarjetaV2(string tarjeta, FinalizarOperacionRequest request);

        Task<GetContratoActivacionTarjetaV2Response> GetContratoActivacionTarjetaV2(string tarjeta, Guid idOperacion);

        Task<GetDocumentoIneActivacionTarjetaV2Response> GetDocumentoIneActivacionTarjetaV2(string tarjeta, Guid idOperacion);

        /// <summary>
        /// Uses the same receipt response type as GetJustificanteCambioLimites.
        /// </summary>
        Task<GetJustificanteOperacionTarjetaResponse> GetJustificanteActivarTarjeta(Guid idOperacion);
    }
}
