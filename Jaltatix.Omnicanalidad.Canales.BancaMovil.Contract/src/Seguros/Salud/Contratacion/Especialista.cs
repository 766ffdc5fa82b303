/*
 * Specialist identified by NIF, with first name and surnames in separate strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion
{
    public class Especialista
    {
        public string Nif { get; set; }

        public string Nombre { get; set; }

        public string Apellidos { get; set; }
    }
}
