/*
 * Describes one message in a conversation: conversation and message Guids, text, a sent flag,
 * creation date, nullable modification and edit dates, an AdjuntoDocumento attachment and its
 * EstadoMensaje state.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones;
    using System;


    public class Mensaje
    {
        public Guid IdConversacion { get; set; }
        public Guid IdMensaje { get; set; }
        public string Texto { get; set; }
        public Boolean MensajeEnviado { get; set; }
        public DateTime Fecha { get; set; }
        public DateTime? FechaModificacion { get; set; }
        public DateTime? FechaEdicion { get; set; }
        public AdjuntoDocumento Adjunto { get; set; }
        public EstadoMensaje EstadoMensaje { get; set; }

    }
}
