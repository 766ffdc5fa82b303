using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion
{
    /// <summary>
    /// Seguros para la salud: Especialistas
    /// </summary>
    public class Especialistas
    {
        /// <summary>
        /// Especialidad
        /// </summary>
        public Especialidad Especialidad { get; set; }

        /// <summary>
        /// Lista de especialistas de la clínica
        /// </summary>
        public IEnumerable<Especialista> ListaEspecialistas { get; set; }
    }
}
