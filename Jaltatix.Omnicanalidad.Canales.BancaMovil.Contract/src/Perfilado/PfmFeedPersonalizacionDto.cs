namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Visibility settings for the movements feed.
    /// </summary>
    public class PfmFeedPersonalizacionDto
    {
        /// <summary>
        /// Obtiene o establece si la opción está activada o no
        /// </summary>
        public bool Visible { get; set; }


        /// <summary>
        /// Obtiene o establece las categorias excluidas
        /// </summary>
        public bool CategoriasExcluidas { get; set; }
    }
}
