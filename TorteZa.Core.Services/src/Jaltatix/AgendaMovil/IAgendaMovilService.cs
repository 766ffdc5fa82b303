/*
 * Declares a Refit HTTP client for the mobile contact list. One GET returns the contacts and one
 * POST fetches a receipt. Adding, changing and removing a contact are each split into an iniciar
 * POST and a finalizar POST. All three finalizar calls send the same shared
 * FinalizarOperacionRequest type, so a change to that type affects every operation here.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.AgendaMovil
{
    public interface IAgendaMovilService
    {
        /// <summary>
        /// The call sends no query or body, so the contacts returned can only depend on what the
        /// client's HTTP pipeline attaches to the request.
        /// </summary>
        [Get("/api/AgendaMovil/contactos")]
        public Task<ObtenerContactosAgendaMovilResponse> ObtenerContactosAgendaMovil();

        [Post("/api/AgendaMovil/contactos/justificante")]
        public Task<ConsultaJustificanteAgendaMovilResponse> ConsultaJustificanteAgendaMovil([Body] ConsultaJustificanteAgendaMovilRequest request);

        [Post("/api/AgendaMovil/contactos/alta/iniciar")]
        public Task<IniciarOperacionAltaAgendaMovilResponse> IniciarOperacionAltaAgendaMovil([Body] IniciarOperacionAltaAgendaMovilRequest request);

        [Post("/api/AgendaMovil/contactos/alta/finalizar")]
        public Task<FinalizarOperacionAltaAgendaMovilResponse> FinalizarOperacionAltaAgendaMovil([Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);

        [Post("/api/AgendaMovil/contactos/modificacion/iniciar")]
        public Task<IniciarOperacionModificacionAgendaMovilResponse> IniciarOperacionModificacionAgendaMovil([Body] IniciarOperacionModificacionAgendaMovilRequest request);

        [Post("/api/AgendaMovil/contactos/modificacion/finalizar")]
        public Task<FinalizarOperacionModificacionAgendaMovilResponse> FinalizarOperacionModificacionAgendaMovil([Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);

        /// <summary>
        /// Unlike the alta and modificacion start calls, this one returns the generic
        /// IniciarOperacionResponse instead of a response type specific to contacts.
        /// </summary>
        [Post("/api/AgendaMovil/contactos/baja/iniciar")]
        public Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse> IniciarOperacionBajaAgendaMovil([Body] IniciarOperacionBajaAgendaMovilRequest request);

        [Post("/api/AgendaMovil/contactos/baja/finalizar")]
        public Task<FinalizarOperacionBajaAgendaMovilResponse> FinalizarOperacionBajaAgendaMovil([Body] global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request);
    }
}
