/*
 * Groups a structured street address with postal code, town and province.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental
{
    /// <summary>
    /// Address of a dental centre.
    /// </summary>
    public class Domicilio
    {
        /// <summary>
        /// default! assigns null while silencing nullable warnings, so these non-nullable
        /// properties are still null until set.
        /// </summary>
        public Direccion Direccion { get; set; } = default!;
        public string CodigoPostal { get; set; } = default!;
        public string Poblacion { get; set; } = default!;
        public string Provincia { get; set; } = default!;
    }
}
