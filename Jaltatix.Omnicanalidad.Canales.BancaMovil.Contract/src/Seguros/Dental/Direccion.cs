/*
 * A street address as name, type and number, with a Coordenadas object whose values may be null.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental
{
    public class Direccion
    {
        public string Nombre { get; set; } = default!;
        public Coordenadas Coordenadas { get; set; } = default!;

        public string Tipo { get; set; } = default!;

        public string Numero { get; set; } = default!;
    }
}
