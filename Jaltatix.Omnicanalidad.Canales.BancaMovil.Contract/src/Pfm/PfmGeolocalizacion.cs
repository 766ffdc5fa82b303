namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Place of a card payment; coordinates come as strings.
    /// </summary>
    public class PfmGeolocalizacion
    {
        public string Latitud { get; set; }
        public string Longitud { get; set; }
        public string CalleLinea1 { get; set; }
        public string CalleLinea2 { get; set; }
        public string CodigoPostal { get; set; }
        public string Ciudad { get; set; }
    }
}
