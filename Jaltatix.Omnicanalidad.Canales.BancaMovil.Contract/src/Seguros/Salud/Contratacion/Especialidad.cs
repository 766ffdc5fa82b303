/*
 * Specialty entry that pairs a numeric Id with its Descripcion text.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion
{
    public class Especialidad
    {
        public int Id { get; set; }
        
        public string Descripcion { get; set; }
    }
}
