namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion {
    
    /// <summary>
    /// Request para recuperar la imagen del splash screen.
    /// </summary>
    public class GetSplashScreenRequest
    {
        /// <summary>
        /// Aspecto de la imagen.
        /// </summary>
        public AspectRatioEnum AspectRatio { get; set; }

        /// <summary>
        /// Versión deseada del splash screen.
        /// </summary>
        /// <remarks>
        /// Esta versión se devolverá en caso de disner activo alguna variante.
        /// Dependiendo de el método de fraccionamiento, pueden devolverse otras versiones.
        /// </remarks>
        public int? IdVersionDeseada { get; set; }

        /// <summary>
        /// Versión actual del splash screen.
        /// </summary>
        public int? IdVersionActual { get; set; }
    }
}
