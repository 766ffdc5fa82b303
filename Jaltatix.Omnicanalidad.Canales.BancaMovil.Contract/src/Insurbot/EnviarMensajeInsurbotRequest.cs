/*
 * Request carrying a message's text and the conversation it belongs to.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Insurbot
{
    public class EnviarMensajeInsurbotRequest
    {

        public string IdConversacion { get; set; }
        public string TextMensaje { get; set; }
    }
}
