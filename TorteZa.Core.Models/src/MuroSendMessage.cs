/*
 * An outgoing wall message with the same fields as the received model except isGestor, and a
 * nested attachment class of its own.
 */
using System;

namespace TorteZa.Core.Models
{
    public class MuroSendMessage
    {
        public string idMensaje { get; set; }
        public bool esGestor { get; set; }
        public string texto { get; set; }
        public DateTime fecha { get; set; }
        public string emisor_Mensaje { get; set; }
        public string receptor_Mensaje { get; set; }
        public int estado { get; set; }
        public string idConversacion { get; set; }
        public Adjunto adjunto { get; set; }

        /// <summary>
        /// This is a separate type from the received attachment despite having identical members,
        /// so the two cannot be assigned to each other.
        /// </summary>
        public class Adjunto
        {
            public string nombre_Adjunto { get; set; }
            public string tamanyo { get; set; }
            public string idDocumento { get; set; }
            public int estado { get; set; }
        }
    }
}
