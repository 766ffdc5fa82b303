/*
 * A specialist identified by NIF, with first name and surnames.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental
{
    public class Especialista
    {
        public string Nif { get; set; } = default!;
        public string Nombre { get; set; } = default!;
        public string Apellidos { get; set; } = default!;
    }
}
