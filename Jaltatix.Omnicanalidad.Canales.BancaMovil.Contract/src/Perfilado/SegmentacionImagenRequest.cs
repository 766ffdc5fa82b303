namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion de segmentación de imagen.
    /// </summary>
    public class SegmentacionImagenRequest
    {
        /// <summary>
        /// Id of the image segment.
        /// </summary>
        public string Id { get; set; }
    }
}
