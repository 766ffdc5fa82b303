namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas
{
    /// <summary>
    /// A branch or cash machine with its position and its distance from the searched point.
    /// </summary>
    public class OficinaLocalizacion
    {
        public string CodOficina { get; set; }
        public string NombreOficina { get; set; }
        public string Direccion1 { get; set; }
        public string Direccion2 { get; set; }
        public string Telefono1 { get; set; }
        public string Telefono2 { get; set; }
        public string Fax { get; set; }
        public decimal Latitud { get; set; }
        public decimal Longitud { get; set; }
        public decimal DistanciaKm { get; set; }
        public bool EsCajero { get; set; }
    }
}
