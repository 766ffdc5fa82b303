namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Current returns of a fund; a null value means the figure is not available.
    /// </summary>
    public class FondosDatosActual
    {
        public decimal? RentabilidadActual { get; set; }
        public decimal? Rentabilidad1Mes { get; set; }
        public decimal? Rentabilidad3Meses { get; set; }
        public decimal? Rentabilidad12Meses { get; set; }
        public decimal? TaeAnioActual { get; set; }
        public decimal? RentabilidadTae3Anios { get; set; }
        public decimal? RentabilidadTae5Anios { get; set; }
    }
}
