namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Partial update of the feed settings; null values are not changed.
    /// </summary>
    public class PfmFeedPersonalizacionActualizarRequest
    {
        /// <summary>
        /// Obtiene o establece si la opción está activada o no
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Obtiene o establece las categorias excluidas
        /// </summary>
        public bool? CategoriasExcluidas { get; set; }
    }
}
