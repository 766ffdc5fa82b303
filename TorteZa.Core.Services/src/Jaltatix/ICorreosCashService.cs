/*
 * Declares a Refit client for the cash service. Refit builds the implementation at runtime and
 * turns each attribute into an HTTP call on a route relative to the client's base address. It
 * serializes [Body] arguments into the request and deserializes the reply into the returned type.
 * Deposits, shipments and shipment cancellations share one shape: a first call creates the
 * operation, an iniciarFirma call returns an IniciarOperacionResponse, and a finalizarFirma call
 * closes the operation with the shared FinalizarOperacionRequest. The remaining GET methods read
 * details, operation lists, resources and parameters.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.Response;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface ICorreosCashService
    {
        [Post("/api/correoscash/ingresos")]
        Task<IngresarEfectivoCorreosCashResponse> IniciarIngresoEfectivo([Body] IngresarEfectivoCorreosCashRequest request);

        [Post("/api/correoscash/ingresos/iniciarFirma")]
        Task<IniciarOperacionResponse> ConfirmarIngresoEfectivoIniciarFirma([Body] IniciarFirmaIngresoEfectivoCorreosCashRequest request);

        /// <summary>
        /// Every finalizarFirma method takes the same FinalizarOperacionRequest, so only the route
        /// picks which flow is closed; sending a confirmation to the wrong one still compiles.
        /// </summary>
        [Post("/api/correoscash/ingresos/finalizarFirma")]
        Task<FinalizarFirmaIngresoEfectivoCorreosCashResponse> ConfirmarIngresoEfectivoFinalizarFirma([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// The idOperacion argument fills the {idOperacion} placeholder by name, so renaming either
        /// side without an AliasAs breaks the binding.
        /// </summary>
        [Get("/api/correoscash/operaciones/ingreso/{idOperacion}")]
        Task<GetDetalleIngresoCorreosCashResponse> GetDetalleIngreso(string idOperacion);

        [Post("/api/correoscash/envios")]
        Task<EnviarEfectivoCorreosCashResponse> EnviarEfectivo([Body] EnviarEfectivoCorreosCashRequest request);

        [Post("/api/correoscash/enviosDomicilio/iniciarFirma")]
        Task<IniciarOperacionResponse> ConfirmarEnvioDomicilioIniciarFirma([Body] IniciarFirmaEnvioDomicilioCorreosCashRequest request);

        [Post("/api/correoscash/enviosDomicilio/finalizarFirma")]
        Task<FinalizarFirmaEnvioDomicilioCorreosCashResponse> ConfirmarEnvioDomicilioFinalizarFirma([Body] FinalizarOperacionRequest request);

        [Post("/api/correoscash/enviosOficina/iniciarFirma")]
        Task<IniciarOperacionResponse> ConfirmarEnvioOficinaIniciarFirma([Body] IniciarFirmaEnvioOficinaCorreosCashRequest request);

        [Post("/api/correoscash/enviosOficina/finalizarFirma")]
        Task<FinalizarFirmaEnvioOficinaCorreosCashResponse> ConfirmarEnvioOficinaFinalizarFirma([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// One cancel route serves shipments in general, while the signing steps below are split
        /// into office and home routes.
        /// </summary>
        [Post("/api/correoscash/envios/cancelar")]
        Task<CancelarEnvioCorreosCashResponse> IniciarCancelacionEnvioEfectivo([Body] CancelarEnvioCorreosCashRequest request);

        [Post("/api/correoscash/enviosOficina/cancelar/iniciarFirma")]
        Task<IniciarOperacionResponse> ConfirmarCancelacionEnvioOficinaIniciarFirma([Body] IniciarFirmaCancelarEnvioOficinaCorreosCashRequest request);

        [Post("/api/correoscash/enviosOficina/cancelar/finalizarFirma")]
        Task<FinalizarFirmaCancelarEnvioOficinaCorreosCashResponse> ConfirmarCancelacionEnvioOficinaFinalizarFirma([Body] FinalizarOperacionRequest request);

        [Post("/api/correoscash/enviosDomicilio/cancelar/iniciarFirma")]
        Task<IniciarOperacionResponse> ConfirmarCancelacionEnvioDomicilioIniciarFirma([Body] IniciarFirmaCancelarEnvioDomicilioCorreosCashRequest request);

        [Post("/api/correoscash/enviosDomicilio/cancelar/finalizarFirma")]
        Task<FinalizarFirmaCancelarEnvioDomicilioCorreosCashResponse> ConfirmarCancelacionEnvioDomicilioFinalizarFirma([Body] FinalizarOperacionRequest request);

        [Get("/api/correoscash/operaciones/envio/{idOperacion}")]
        Task<GetDetalleEnvioCorreosCashResponse> GetDetalleEnvio(string idOperacion);

        /// <summary>
        /// [Query] flattens the request object's public properties into query-string pairs instead
        /// of sending a body, since this is a GET.
        /// </summary>
        [Get("/api/correoscash/operaciones")]
        Task<GetOperacionesCorreosCashResponse> GetOperaciones([Query] GetOperacionesCorreosCashRequest request);

        [Get("/api/correoscash/recursos")]
        Task<GetRecursosCorreosCashResponse> GetRecursosCorreosCash();

        [Get("/api/correoscash/parametros/ingresos")]
        Task<GetParametrosIngresoCorreosCashResponse> GetParametrosIngreso();

        [Get("/api/correoscash/parametros/envios")]
        Task<GetParametrosEnvioCorreosCashResponse> GetParametrosEnvio();
    }
}
