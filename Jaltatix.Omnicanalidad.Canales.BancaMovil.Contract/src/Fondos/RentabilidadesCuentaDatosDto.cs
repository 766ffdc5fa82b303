namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Returns of a whole fund account over several periods.
    /// </summary>
    public class RentabilidadesCuentaDatosDto
    {
        public string CuentaFondos { get; set; }
        public decimal? RentabilidadAnioEnCurso { get; set; }
        public decimal? RentabilidadUltimos12Meses { get; set; }
        public decimal? Rentabilidad3Anios { get; set; }
        public decimal? Rentabilidad5Anios { get; set; }
        public decimal? RentabilidadDesdeInicio { get; set; }
    }
}
