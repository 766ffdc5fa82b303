/*
 * Carries what opens a new conversation: the manager's id and name, contact person, topic,
 * subject, and the holder's NiciTitular and name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class CrearConversacionRequest
    {
        public string IdGestor { get; set; }
        public string NombreGestor { get; set; }
        public string PersonaContacto { get; set; }
        public string Tema { get; set; }
        public string Asunto { get; set; }
        public string NiciTitular { get; set; }
        public string NombreTitular { get; set; }
    }
}
