namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System;
    using Pfm;

    /// <summary>
    /// Chart preferences. FechaInicio and FechaFin are nullable, so a range may be left open.
    /// </summary>
    public class PfmFinanzasPersonalizacionDto
    {
        /// <summary>
        /// Obtiene o establece si la opción está activada o no
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo de grafica
        /// </summary>
        public PfmGraficas Grafica { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo de periocidad
        /// </summary>
        public TipoPeriodicidad Periodicidad { get; set; }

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
