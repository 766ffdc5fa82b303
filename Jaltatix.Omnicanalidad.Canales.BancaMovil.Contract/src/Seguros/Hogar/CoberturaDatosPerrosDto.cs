using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Cobertura de datos personales
    /// </summary>
    public class CoberturaDatosPerrosDto
    {
        /// <summary>
        /// Capital asegurado en casos de cobertura de perros
        /// </summary>
        public ResponsabilidadCivilPerros CapitalAsegurado { get; set; }

        /// <summary>
        /// Lista de los datos de los perros
        /// </summary>
        public IEnumerable<DatosPerro>? Informacion { get; set; }
    }
}
