namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion {

    /// <summary>
    /// Representa el Response para obtener las imagenes por key
    /// </summary>
    public class GetImagenResponse : BaseApiResponse
    {
        /// <summary>
        /// Key under which the image was requested, returned alongside its content.
        /// </summary>
        public string KeyImagen { get; set; }
        public string Imagen { get; set; }

    }
}
