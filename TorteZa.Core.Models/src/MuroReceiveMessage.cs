/*
 * A received wall message with sender, receiver, date, text, state, conversation id and an
 * optional nested attachment.
 */
using System;

namespace TorteZa.Core.Models
{
    public class MuroReceiveMessage
    {
        public string idMensaje { get; set; }
        public bool esGestor { get; set; }
        /// <summary>
        /// This type has both esGestor and isGestor, while the send model has only esGestor.
        /// </summary>
        public bool isGestor { get; set; }
        public string texto { get; set; }
        public DateTime fecha { get; set; }
        public string emisor_Mensaje { get; set; }
        public string receptor_Mensaje { get; set; }
        public int estado { get; set; }
        public string idConversacion { get; set; }
        public Adjunto adjunto { get; set; }

        /// <summary>
        /// Attachment data for a received message, with its size kept as a string in tamanyo.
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
