/*
 * Holds a medical centre's address as a nested Direccion object, plus the postal code, town and
 * province as strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion
{
    /// <summary>
    /// Address of a medical centre.
    /// </summary>
    public class Domicilio
    {
        public Direccion Direccion { get; set; }
        public string CodigoPostal { get; set; }
        public string Poblacion { get; set; }
        public string Provincia { get; set; }
    }
}
