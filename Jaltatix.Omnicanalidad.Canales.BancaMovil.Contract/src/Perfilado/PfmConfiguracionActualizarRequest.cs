namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Partial update: fields left null leave the stored settings unchanged.
    /// </summary>
    public class PfmConfiguracionActualizarRequest
    {
        /// <summary>
        /// Obtiene o establece si la opción está activada o no
        /// </summary>
        public bool? Activado { get; set; }

        /// <summary>
        /// Obtiene o establece la versión de las condiciones aceptadas
        /// </summary>
        public string CondicionesAceptadasVersion { get; set; }

        /// <summary>
        /// Obtiene o establece el índice de perfilado
        /// </summary>
        public int? Count { get; set; }
    }
}
