namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
    /// <summary>
    /// Postal address where the policy documents are sent.
    /// </summary>
    public class DatosEnvioSalud
    {
        public string TipoVia { get; set; }
        public string NombreVia { get; set; }
        public string NumeroYPiso { get; set; }
        public string CodigoPostal { get; set; }
        public string Poblacion { get; set; }
        public string Provincia { get; set; }
    }
}
