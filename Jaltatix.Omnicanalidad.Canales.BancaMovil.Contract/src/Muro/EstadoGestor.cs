/*
 * Gives a manager's id, email, availability as a TipoDisponibilidadEnum value and an accompanying
 * message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class EstadoGestor
    {
        public string IdGestor { get; set; }
        public string EmailGestor { get; set; }
        public TipoDisponibilidadEnum Disponibilidad { get; set; }
        public string Mensaje { get; set; }
    }
}
