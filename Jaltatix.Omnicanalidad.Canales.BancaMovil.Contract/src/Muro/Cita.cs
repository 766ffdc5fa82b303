/*
 * Describes one appointment: its Guid, a nullable date, subject, topic and type ids, notes, a
 * created-by-manager flag, company, phone, address, creator, contact person, manager name and
 * email, and a video-call link.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;

    public class Cita
    {
        public Guid Id { get; set; }
        public DateTime? Fecha { get; set; }
        public string Asunto { get; set; }
        public string IdTema { get; set; }
        public string IdTipoCita { get; set; }
        public string Observaciones { get; set; }
        public bool CreadaPorGestor { get; set; }
        public string Empresa { get; set; }
        public string Telefono { get; set; }
        public string Direccion { get; set; }
        /// <summary>
        /// The hour is kept as text, apart from the nullable Fecha.
        /// </summary>
        public string HoraCita { get; set; }
        public string Creador { get; set; }
        public string PersonaContacto { get; set; }
        public string NombreGestor { get; set; }
        public string EmailGestor { get; set; }
        public string EnlaceVideoLlamada { get; set; }
    }
}
