using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Datos básicos de la simulación
    /// </summary>
    public class DatosBasicosSimulacionHogar
    {
        /// <summary>
        /// Identificador de la simulación
        /// </summary>
        public Guid IdOperacion { get; set; }

        /// <summary>
        /// Fecha de la simulación
        /// </summary>
        public DateTime FechaSimulacion { get; set; }

        /// <summary>
        /// Fecha de efecto del seguro
        /// </summary>
        public DateTime FechaEfecto { get; set; }

        /// <summary>
        /// Dni del tomador
        /// </summary>
        public string? Dni { get; set; }
    }
}
