/*
 * Summarises one conversation for a list: its Guid, unread message count, first message text,
 * numeric state, manager name, subject, date, topic and subtopic.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;

    public class CabeceraConversaciones
    {
        public Guid IdConversacion { get; set; }
        public int Num_mensajes_no_leidos { get; set; }
        public string Primer_mensaje { get; set; }
        public int Estado { get; set; }
        public string NombreGestor { get; set; }
        public string Asunto { get; set; }
        public DateTime Fecha { get; set; }
        public string Tema { get; set; }
        public string Subtema { get; set; }
    }
}
