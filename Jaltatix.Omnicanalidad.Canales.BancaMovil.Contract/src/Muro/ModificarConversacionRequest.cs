/*
 * Carries the new subject, topic, subtopic and numeric state for an existing conversation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ModificarConversacionRequest
    {
        public string Asunto { get; set; }
        public string Tema { get; set; }
        public string Subtema { get; set; }
        public int Estado { get; set; }
    }
}
