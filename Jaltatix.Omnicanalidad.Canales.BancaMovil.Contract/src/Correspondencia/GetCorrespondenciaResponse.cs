/*
 * One page of correspondence messages together with the total page count.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class GetCorrespondenciaResponse
    {
        /// <summary>
        /// Creates Mensajes empty, so a result with no messages has a list rather than null.
        /// </summary>
        public GetCorrespondenciaResponse()
        {
            Mensajes = new List<CorrespondenciaMensajeDto>();
        }

        public List<CorrespondenciaMensajeDto> Mensajes { get; set; }

        public int TotalPaginasTodos { get; set; }
    }
}
