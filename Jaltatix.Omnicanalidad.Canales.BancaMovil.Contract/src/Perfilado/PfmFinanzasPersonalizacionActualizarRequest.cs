namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System;
    using Pfm;

    /// <summary>
    /// Partial update of the chart preferences. Each nullable field can be left out on its own, so
    /// null means no change rather than clearing the value.
    /// </summary>
    public class PfmFinanzasPersonalizacionActualizarRequest
    {
        /// <summary>
        /// Obtiene o establece si la opción está activada o no
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo de grafica
        /// </summary>
        public PfmGraficas? Grafica { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo de periocidad
        /// </summary>
        public TipoPeriodicidad? Periodicidad { get; set; }

        /// <summary>
        /// Obtiene o establece la fecha de inicio de la grafica
        /// </summary>
        public DateTime? FechaInicio { get; set; }

        /// <summary>
        /// Obtiene o establece la fecha de fin de la grafica
        /// </summary>
        public DateTime? FechaFin { get; set; }
    }
}
