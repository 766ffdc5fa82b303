namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using Pfm;

    /// <summary>
    /// Personal finance settings, which nest the finance, feed and aggregation customisations.
    /// </summary>
    public class PfmConfiguracionDto
    {
        /// <summary>
        /// Obtiene o establece si la opción está activada o no
        /// </summary>
        public bool Activado { get; set; }

        /// <summary>
        /// Obtiene o establece la versión de las condiciones aceptadas
        /// </summary>
        public string CondicionesAceptadasVersion { get; set; }

        /// <summary>
        /// Obtiene o establece el índice de perfilado
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Chart preferences for the personal finance screen.
        /// </summary>
        public PfmFinanzasPersonalizacionDto PfmFinanzasPersonalizacion { get; set; }

        public PfmFeedPersonalizacionDto PfmFeedPersonalizacion { get; set; }

        public PfmAgregacionConfiguracionDto PfmAgregacionConfiguracion { get; set; }
    }
}
