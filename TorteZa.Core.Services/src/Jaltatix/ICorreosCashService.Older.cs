/*
 * Declares a Refit HTTP client for cash deposit (Ingreso) and cash sending (Envio) operations,
 * plus shared lookups. Refit builds the implementation, and each method becomes a request to its
 * attribute's route, relative to the client's base address. [Body] arguments are serialized as the
 * request body, and {idOperacion} placeholders are filled from the parameter of the same name.
 * Confirmations come in pairs: an "iniciarfirma" route returning IniciarOperacionResponse and a
 * "finalizarfirma" route taking the shared FinalizarOperacionRequest. No state is kept here, so
 * the caller carries whatever links the two calls.
 */
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Servicio para operaciones de Correos Cash (Ingreso y Envío).
    /// </summary>
    public interface ICorreosCashService
    {
        // INGRESO
        [Post("/Ingreso/iniciaringreso")]
        Task<IngresarEfectivoCorreosCashResponse> IniciarIngresoEfectivo(
            [Body] IngresarEfectivoCorreosCashRequest request);

        [Post("/Ingreso/confirmaringresoiniciarfirma")]
        Task<IniciarOperacionResponse> ConfirmarIngresoEfectivoIniciarFirma(
            [Body] IniciarFirmaIngresoEfectivoCorreosCashRequest request);

        [Post("/Ingreso/confirmaringresofinalizarfirma")]
        Task<FinalizarFirmaIngresoEfectivoCorreosCashResponse> ConfirmarIngresoEfectivoFinalizarFirma(
            [Body] FinalizarOperacionRequest request);

        /// <summary>
        /// The operation id is inserted into the path and escaped by Refit, so an id containing a
        /// slash still stays one path segment.
        /// </summary>
        [Get("/Ingreso/{idOperacion}")]
        Task<GetDetalleIngresoCorreosCashResponse> GetDetalleIngreso(
            string idOperacion);

        // ENVÍO
        [Post("/Envio/enviaritiniciarenvio")]
        Task<EnviarEfectivoCorreosCashResponse> EnviarEfectivo(
            [Body] EnviarEfectivoCorreosCashRequest request);

        [Post("/Envio/confirmarenviodomicilioiniciarfirma")]
        Task<IniciarOperacionResponse> ConfirmarEnvioDomicilioIniciarFirma(
            [Body] IniciarFirmaEnvioDomicilioCorreosCashRequest request);

        /// <summary>
        /// The global:: prefix is required because the CorreosCash.Response namespace is not
        /// imported, and inside namespace TorteZa.Core.Services.Jaltatix an unqualified Jaltatix
        /// would bind to that enclosing namespace.
        /// </summary>
        [Post("/Envio/confirmarenviodomiciliofinalizarfirma")]
        Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.Response.FinalizarFirmaEnvioDomicilioCorreosCashResponse> ConfirmarEnvioDomicilioFinalizarFirma(
            [Body] FinalizarOperacionRequest request);

        /// <summary>
        /// The URL comes from the attribute, not the method name, so this Oficina method posts to
        /// the posinstan route, and renaming the method changes no request.
        /// </summary>
        [Post("/Envio/confirmarenvioposinstaniniciarfirma")]
        Task<IniciarOperacionResponse> ConfirmarEnvioOficinaIniciarFirma(
            [Body] IniciarFirmaEnvioOficinaCorreosCashRequest request);

        [Post("/Envio/confirmarenvioposinstanfinalizarfirma")]
        Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.Response.FinalizarFirmaEnvioOficinaCorreosCashResponse> ConfirmarEnvioOficinaFinalizarFirma(
            [Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Starts a cancellation with its own request type; the office and home confirmations below
        /// use the same start/finish pairing as the send confirmations.
        /// </summary>
        [Post("/Envio/cancelarenvioiniciarcancelacion")]
        Task<CancelarEnvioCorreosCashResponse> IniciarCancelacionEnvioEfectivo(
            [Body] CancelarEnvioCorreosCashRequest request);

        [Post("/Envio/cancelarenvioposinstaniniciarfirma")]
        Task<IniciarOperacionResponse> ConfirmarCancelacionEnvioOficinaIniciarFirma(
            [Body] IniciarFirmaCancelarEnvioOficinaCorreosCashRequest request);

        [Post("/Envio/cancelarenvioposinstanfinalizarfirma")]
        Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.Response.FinalizarFirmaCancelarEnvioOficinaCorreosCashResponse> ConfirmarCancelacionEnvioOficinaFinalizarFirma(
            [Body] FinalizarOperacionRequest request);

        [Post("/Envio/cancelarenviodomicilioiniciarfirma")]
        Task<IniciarOperacionResponse> ConfirmarCancelacionEnvioDomicilioIniciarFirma(
            [Body] IniciarFirmaCancelarEnvioDomicilioCorreosCashRequest request);

        [Post("/Envio/cancelarenviodomiciliofinalizarfirma")]
        Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.Response.FinalizarFirmaCancelarEnvioDomicilioCorreosCashResponse> ConfirmarCancelacionEnvioDomicilioFinalizarFirma(
            [Body] FinalizarOperacionRequest request);

        [Get("/Envio/{idOperacion}")]
        Task<GetDetalleEnvioCorreosCashResponse> GetDetalleEnvio(
            string idOperacion);

        // COMÚN
        [Post("/Operaciones")]
        Task<GetOperacionesCorreosCashResponse> GetOperaciones(
            [Body] GetOperacionesCorreosCashRequest request);

        /// <summary>
        /// Recursos and the two Parametria lookups take no arguments, so each one is a bare GET
        /// with nothing added to the URL.
        /// </summary>
        [Get("/Recursos")]
        Task<GetRecursosCorreosCashResponse> GetRecursosCorreosCash();

        [Get("/Recursos/Parametria/Ingreso")]
        Task<GetParametrosIngresoCorreosCashResponse> GetParametrosIngreso();

        [Get("/Recursos/Parametria/Envio")]
        Task<GetParametrosEnvioCorreosCashResponse> GetParametrosEnvio();
    }
}
