/*
 * Carries what is needed to book an appointment: the manager's id, name and contact, subject,
 * contact person, topic, the holder's NiciTitular and name, appointment type, address, notes and a
 * nullable day and time.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;

    public class CrearCitaRequest
    {
        public string IdGestor { get; set; }
        public string NombreGestor { get; set; }
        public string ContactoGestor { get; set; }
        public string Asunto { get; set; }
        public string PersonaContacto { get; set; }
        public string Tema { get; set; }
        public string NiciTitular { get; set; }
        public string NombreTitular { get; set; }
        public string TipoCita { get; set; }
        public string Direccion { get; set; }
        public string Observaciones { get; set; }
        public DateTime? DiaHoraCita { get; set; }
    }
}
