/*
 * Declares a Refit client for the card operations of the Jaltatix banking API. Refit generates the
 * implementation, so each method becomes an HTTP request: path placeholders are filled from
 * parameters with the same name, and the [Body] argument is serialized as the payload. Most
 * operations are split into an iniciar call that returns an IniciarOperacionResponse and a
 * finalizar call that takes the shared FinalizarOperacionRequest. Extra GET routes return
 * documents and receipts. Methods marked with the x-api-version 2.0 header make up a second
 * version of the payment-mode and activation flows.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Refit;
using IniciarCambiarEstadoTarjetaRequest = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.IniciarCambiarEstadoTarjetaRequest;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Some parameter types are written with global:: because inside this namespace a bare Jaltatix
    /// resolves to TorteZa.Core.Services.Jaltatix instead of the contract root namespace.
    /// </summary>
    public interface ITarjetasOperatoriaService
    {
        /// <summary>
        /// This version 1 route differs from the version 2 iniciar route only in letter case, so
        /// the x-api-version header on the V2 methods is what tells the two apart.
        /// </summary>
        [Post("/api/tarjetas/{tarjeta}/cambiarmodalidadpago/iniciar")]
        Task<IniciarOperacionResponse> IniciarCambiarModalidadPago(string tarjeta, [Body] CambiarModalidadPagoIniciarRequest request);

        [Post("/api/tarjetas/{tarjeta}/cambiarmodalidadpago/finalizar")]
        Task<CambiarModalidadPagoFinalizarResponse> FinalizarCambiarModalidadPago(string tarjeta, [Body] FinalizarOperacionRequest request);

        /// <summary>
        /// The path has no card segment, so the operation is addressed by its Guid alone, which
        /// Refit formats into the path.
        /// </summary>
        [Get("/api/tarjetas/cambiarModalidadPago/{idOperacion}/detalle")]
        Task<GetDetalleOperacionCambioModalidadPagoTarjetaResponse> GetDetalleOperacionCambiarModalidadPagoTarjeta([AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// The simulation call takes the card and a request body but no operation id, so it can be
        /// made before any iniciar call exists.
        /// </summary>
        [Post("/api/tarjetas/{tarjeta}/cambiarModalidadPago/simulacion")]
        [Headers("x-api-version: 2.0")]
        Task<SimularCambioModalidadPagoV2Response> SimularCambioModalidadPagoV2(string tarjeta, [Body] SimularCambioModalidadPagoV2Request request);

        [Post("/api/tarjetas/{tarjeta}/cambiarModalidadPago/iniciar")]
        [Headers("x-api-version: 2.0")]
        Task<IniciarOperacionResponse> IniciarCambioModalidadPagoV2(string tarjeta, [Body] IniciarCambioModalidadPagoV2Request request);

        [Post("/api/tarjetas/{tarjeta}/cambiarModalidadPago/finalizar")]
        [Headers("x-api-version: 2.0")]
        Task<FinalizarCambioModalidadPagoV2Response> FinalizarCambioModalidadPagoV2(string tarjeta, [Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Refit binds placeholders by parameter name, not position, so idOperacion coming before
        /// tarjeta still fills
        /// /api/tarjetas/{tarjeta}/cambiarModalidadPago/{idOperacion}/precontrato correctly.
        /// </summary>
        [Get("/api/tarjetas/{tarjeta}/cambiarModalidadPago/{idOperacion}/precontrato")]
        [Headers("x-api-version: 2.0")]
        Task<GetPrecontratoCambioModalidadPagoTarjetaV2Response> GetPrecontratoCambioModalidadPagoTarjetaV2(Guid idOperacion, string tarjeta);

        [Get("/api/tarjetas/{tarjeta}/cambiarModalidadPago/{idOperacion}/documentoIne")]
        [Headers("x-api-version: 2.0")]
        Task<GetDocumentoIneCambioModalidadPagoTarjetaV2Response> GetDocumentoIneCambioModalidadPagoTarjeta(Guid idOperacion, string tarjeta);

        [Get("/api/tarjetas/{tarjeta}/cambiarModalidadPago/{idOperacion}/contrato")]
        [Headers("x-api-version: 2.0")]
        Task<GetContratoCambioModalidadPagoTarjetaV2Response> GetContratoCambioModalidadPagoTarjeta(Guid idOperacion, string tarjeta);

        /// <summary>
        /// No response body is read and the Task only completes; with Refit's default settings a
        /// non-success status surfaces as an exception.
        /// </summary>
        [Get("/api/tarjetas/{tarjeta}/cambiarModalidadPago/{idOperacion}/precontrato/firmar")]
        [Headers("x-api-version: 2.0")]
        Task FirmarPrecontratoCambioModalidadPagoTarjetaV2(Guid idOperacion, string tarjeta);
        //consultar pin

        [Post("/api/tarjetas/{tarjeta}/consultarPin/iniciar")]
        Task<IniciarOperacionResponse> IniciarConsultarPin(string tarjeta, [Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.ConsultarPinTarjetaIniciarRequest request);

        [Post("/api/tarjetas/{tarjeta}/consultarPin/finalizar")]
        Task<ConsultarPinTarjetaFinalizarResponse> FinalizarConsultarPin(string tarjeta, [Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Here idOperacion is a string, so it goes into the path exactly as passed instead of
        /// being formatted from a Guid.
        /// </summary>
        [Get("/api/tarjetas/consultarPin/justificante/{idOperacion}")]
        Task<GetJustificanteConsultarPinTarjetaResponse> GetJustificanteConsultarPinTarjeta(string idOperacion);
        //activar tarjetas

        [Post("/api/Tarjetas/{tarjeta}/activar/iniciar")]
        Task<IniciarOperacionResponse> IniciarActivar(string tarjeta, [Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.ActivarTarjetaIniciarRequest request);

        /// <summary>
        /// The path matches the V2 finalizar route apart from the capital T, and it carries no
        /// version header.
        /// </summary>
        [Post("/api/Tarjetas/{tarjeta}/activar/finalizar")]
        Task<ActivarTarjetaFinalizarResponse> FinalizarActivar(string tarjeta, [Body] FinalizarOperacionRequest request);

        [Post("/api/tarjetas/{tarjeta}/activar/simular")]
        [Headers("x-api-version: 2.0")]
        Task<SimularActivacionTarjetaV2Response> SimularActivacionTarjetaV2(string tarjeta, [Body] SimularActivacionTarjetaV2Request request);

        /// <summary>
        /// Like the other activation document routes, this one identifies the document by both the
        /// card and the operation Guid.
        /// </summary>
        [Get("/api/tarjetas/{tarjeta}/activar/{idOperacion}/precontrato")]
        [Headers("x-api-version: 2.0")]
        Task<GetPrecontratoActivacionTarjetaV2Response> GetPrecontratoActivacionTarjetaV2(string tarjeta, Guid idOperacion);

        [Post("/api/tarjetas/{tarjeta}/activar/{idOperacion}/precontrato/firmar")]
        [Headers("x-api-version: 2.0")]
        Task FirmarPrecontratoActivacionTarjetaV2(string tarjeta, Guid idOperacion);

        [Post("/api/tarjetas/{tarjeta}/activar/iniciar")]
        [Headers("x-api-version: 2.0")]
        Task<IniciarOperacionResponse> IniciarActivacionTarjetaV2(string tarjeta, [Body] IniciarActivacionTarjetaV2Request request);

        [Post("/api/tarjetas/{tarjeta}/activar/finalizar")]
        [Headers("x-api-version: 2.0")]
        Task<FinalizarActivacionTarjetaV2Response> FinalizarActivacionTarjetaV2(string tarjeta, [Body] FinalizarOperacionRequest request);

        [Get("/api/tarjetas/{tarjeta}/activar/{idOperacion}/contrato")]
        [Headers("x-api-version: 2.0")]
        Task<GetContratoActivacionTarjetaV2Response> GetContratoActivacionTarjetaV2(string tarjeta, Guid idOperacion);

        [Get("/api/tarjetas/{tarjeta}/activar/{idOperacion}/documentoIne")]
        [Headers("x-api-version: 2.0")]
        Task<GetDocumentoIneActivacionTarjetaV2Response> GetDocumentoIneActivacionTarjetaV2(string tarjeta, Guid idOperacion);

        /// <summary>
        /// Both arguments become query-string values, as in ?tipoOperacion=…&amp;idOperacion=…,
        /// with the enum formatted by Refit's URL parameter formatter, so one route serves every
        /// TipoOperatoriaInternaTarjeta value.
        /// </summary>
        [Get("/api/tarjetas/justificante")]
        Task<GetJustificanteOperacionTarjetaResponse> GetJustificanteOperacionInternaTarjeta(
            [Query] TipoOperatoriaInternaTarjeta tipoOperacion, 
            [Query] Guid idOperacion);

        // Cambiar Limites
        [Post("/api/tarjetas/{tarjeta}/cambiarLimites/iniciar")]
        Task<IniciarOperacionResponse> IniciarCambiarLimites(string tarjeta, [Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.CambiarLimitesIniciarRequest request);

        [Post("/api/tarjetas/{tarjeta}/cambiarLimites/finalizar")]
        Task<CambiarLimitesFinalizarResponse> FinalizarCambiarLimites(string tarjeta, [Body] FinalizarOperacionRequest request);

        // Cambiar Estado Tarjeta
        [Post("/api/tarjetas/{tarjeta}/cambiarEstado/iniciar")]
        Task<IniciarOperacionResponse> IniciarCambiarEstadoTarjeta(string tarjeta, [Body] IniciarCambiarEstadoTarjetaRequest request);

        [Post("/api/tarjetas/{tarjeta}/cambiarEstado/finalizar")]
        Task<FinalizarCambiarEstadoTarjetaResponse> FinalizarCambiarEstadoTarjeta(string tarjeta, [Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Blocking is a single call with its own request and response types, not an
        /// iniciar/finalizar pair.
        /// </summary>
        [Post("/api/tarjetas/{tarjeta}/bloquear")]
        Task<BloquearTarjetaResponse> BloquearTarjeta(string tarjeta, [Body] BloquearTarjetaRequest request);

        /// <summary>
        /// Unlike the other card flows, the route has no {tarjeta} segment, so everything past the
        /// fixed path travels in the request body.
        /// </summary>
        [Post("/api/tarjetas/consultarcvv/iniciar")]
        Task<IniciarOperacionResponse> IniciarConsultarCvv([Body] IniciarOperacionConsultarCvvTarjetaRequest request);

        [Post("/api/tarjetas/consultarcvv/finalizar")]
        Task<FinalizarOperacionConsultarCvvTarjetaResponse> FinalizarConsultarCvv([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Like the PIN receipt, this takes the operation id as a string that is inserted into the
        /// path unchanged.
        /// </summary>
        [Get("/api/tarjetas/consultarCvv/justificante/{idOperacion}")]
        Task<GetJustificanteConsultarCvvTarjetaResponse> GetJustificanteConsultarCvvTarjeta(string idOperacion);
    }
}
