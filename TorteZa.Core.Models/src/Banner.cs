namespace TorteZa.Core.Models
{
    /// <summary>
    /// A banner image with its size, path and target device.
    /// </summary>
    public class Banner
    {
        public double Ancho { get; set; }
        public double Alto { get; set; }
        public string Ruta { get; set; }

        ///<summary>
        /// Tipo  =      0 dispositivo phone en vertical
        ///              1 dispositivo phone en horizontal
        ///              2 dispositivo tablet en vertical
        ///              3 dispositivo tablet en horizontal
        /// </summary>
        public TipoDispositivo Dispositivo { get; set; }
    }
}
