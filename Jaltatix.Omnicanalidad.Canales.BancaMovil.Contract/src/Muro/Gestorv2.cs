/*
 * Describes a manager linked to a NiciTitular: name, email and phone numbers, Nif, photo bytes,
 * numeric state, job title, flags for private banking, technical role and temporary substitution,
 * plus the substituted Nif and an unavailability message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class Gestorv2
    {
        public string NiciTitular { get; set; }
        public string Nombre { get; set; }
        public string Email { get; set; }
        public string Telefono { get; set; }
        public string FijoOficina { get; set; }
        public string Movil { get; set; }
        public string Nif { get; set; }
        public string Remoto { get; set; }
        public byte[] Foto { get; set; }
        public bool IsBancaPrivada { get; set; }
        public bool SustitutoTemporal { get; set; }
        public string NifGestorSustituye { get; set; }
        public string MensajeNoDisponible { get; set; }
        public int EstadoGestor { get; set; }
        public string Puesto { get; set; }
        public bool EsTecnico { get; set; }
    }
}
