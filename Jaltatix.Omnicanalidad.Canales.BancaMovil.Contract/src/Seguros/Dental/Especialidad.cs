/*
 * A specialty given as an integer id and a description.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental
{
    public class Especialidad
    {
        public int Id { get; set; }
        public string Descripcion { get; set; } = default!;
    }
}
