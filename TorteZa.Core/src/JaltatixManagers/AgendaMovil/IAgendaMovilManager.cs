/*
 * Declares the asynchronous operations for a mobile contact agenda. One call lists contacts and
 * one fetches a justificante. Add, modify and delete are each split into an Iniciar call with its
 * own request type and a Finalizar call that takes the shared FinalizarOperacionRequest.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil;

namespace TorteZa.Core.JaltatixManagers.AgendaMovil
{
    public interface IAgendaMovilManager
    {

        Task<ObtenerContactosAgendaMovilResponse> ObtenerContactosAgendaMovil();
        Task<ConsultaJustificanteAgendaMovilResponse> ConsultaJustificanteAgendaMovil(ConsultaJustificanteAgendaMovilRequest request);

        Task<IniciarOperacionAltaAgendaMovilResponse> IniciarOperacionAltaAgendaMovil(IniciarOperacionAltaAgendaMovilRequest request);
        Task<FinalizarOperacionAltaAgendaMovilResponse> FinalizarOperacionAltaAgendaMovil(FinalizarOperacionRequest request);

        Task<IniciarOperacionModificacionAgendaMovilResponse> IniciarOperacionModificacionAgendaMovil(IniciarOperacionModificacionAgendaMovilRequest request);
        Task<FinalizarOperacionModificacionAgendaMovilResponse> FinalizarOperacionModificacionAgendaMovil(FinalizarOperacionRequest request);

        /// <summary>
        /// Unlike the alta and modificación starts, this one returns the general
        /// IniciarOperacionResponse rather than an agenda-specific type.
        /// </summary>
        Task<IniciarOperacionResponse> IniciarOperacionBajaAgendaMovil(IniciarOperacionBajaAgendaMovilRequest request);
        Task<FinalizarOperacionBajaAgendaMovilResponse> FinalizarOperacionBajaAgendaMovil(FinalizarOperacionRequest request);


    }
}
