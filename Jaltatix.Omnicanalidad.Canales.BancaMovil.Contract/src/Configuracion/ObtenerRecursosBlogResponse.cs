namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion {

    /// <summary>
    /// Obtenemos su respectiva url, para ser consumido en App
    /// </summary>
    public class ObtenerRecursosBlogResponse
    {
        /// <summary>        
        /// Url de blog.
        /// </summary>        
        public string BlogUrl { get; set; }
    }
}
