namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion {

    /// <summary>
    /// Response del uuid del splash screen.
    /// </summary>
    public class GetSplashScreenResponse : BaseApiResponse
    {
        /// <summary>
        /// Descripción de la imagen.
        /// </summary>
        public string SplashScreenImage { get; set; }

        /// <summary>
        /// Identificador de la imagen.
        /// </summary>
        public int IdImagen { get; set; }
    }
}
