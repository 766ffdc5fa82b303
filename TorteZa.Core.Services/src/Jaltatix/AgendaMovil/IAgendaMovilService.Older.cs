/*
 * Refit interface for the mobile agenda endpoints: each method POSTs to its relative path on the
 * client's base address and deserializes the reply into the named response type. Alta,
 * modificación and baja each pair an Iniciar call with a Finalizar call, and the three Finalizar
 * calls share FinalizarOperacionRequest.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.AgendaMovil;

public interface IAgendaMovilService
{
    /// <summary>
    /// Sends a POST with no body; the only method without a request argument.
    /// </summary>
    [Post("/agendamovil/obtenerContactos")]
    Task<ObtenerContactosAgendaMovilResponse> ObtenerContactosAgendaMovil();

    /// <summary>
    /// The request argument is serialized as the POST body, as with every other [Body] parameter
    /// here.
    /// </summary>
    [Post("/agendamovil/consultarJustificante")]
    Task<ConsultaJustificanteAgendaMovilResponse> ConsultaJustificanteAgendaMovil(
        [Body] ConsultaJustificanteAgendaMovilRequest request);

    [Post("/agendamovil/iniciarOperacionAlta")]
    Task<IniciarOperacionAltaAgendaMovilResponse> IniciarOperacionAltaAgendaMovil(
        [Body] IniciarOperacionAltaAgendaMovilRequest request);

    [Post("/agendamovil/finalizarOperacionAlta")]
    Task<FinalizarOperacionAltaAgendaMovilResponse> FinalizarOperacionAltaAgendaMovil(
        [Body] FinalizarOperacionRequest request);

    [Post("/agendamovil/iniciarOperacionModificacion")]
    Task<IniciarOperacionModificacionAgendaMovilResponse> IniciarOperacionModificacionAgendaMovil(
        [Body] IniciarOperacionModificacionAgendaMovilRequest request);

    [Post("/agendamovil/finalizarOperacionModificacion")]
    Task<FinalizarOperacionModificacionAgendaMovilResponse> FinalizarOperacionModificacionAgendaMovil(
        [Body] FinalizarOperacionRequest request);

    /// <summary>
    /// Returns the shared IniciarOperacionResponse rather than a baja-specific type.
    /// </summary>
    [Post("/agendamovil/iniciarOperacionBaja")]
    Task<IniciarOperacionResponse> IniciarOperacionBajaAgendaMovil(
        [Body] IniciarOperacionBajaAgendaMovilRequest request);

    [Post("/agendamovil/finalizarOperacionBaja")]
    Task<FinalizarOperacionBajaAgendaMovilResponse> FinalizarOperacionBajaAgendaMovil(
        [Body] FinalizarOperacionRequest request);
}
