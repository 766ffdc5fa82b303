namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Each value is nullable and is null when there is no data for that term.
    /// </summary>
    public class FondosDatosHistoricos
    {
        /// <summary>
        /// Rentabilidad que generó el fondo el año anterior TAE
        /// </summary>
        public decimal? TaeHistoricoAnioAnterior { get; set; }
        /// <summary>
        /// TAE que dará una suscricpión actual con 1 año
        /// </summary>
        public decimal? RentabilidadTae1Anio { get; set; }
        /// <summary>
        /// TAE que dará una suscricpión actual con 2 año
        /// </summary>
        public decimal? RentabilidadTae2Anio { get; set; }
        /// <summary>
        /// TAE que dará una suscricpión actual con 3 año
        /// </summary>
        public decimal? RentabilidadTae3Anio { get; set; }
        /// <summary>
        /// TAE que dará una suscricpión actual con 4 año
        /// </summary>
        public decimal? RentabilidadTae4Anio { get; set; }
        /// <summary>
        /// TAE que dará una suscricpión actual con 5 año
        /// </summary>
        public decimal? RentabilidadTae5Anio { get; set; }
    }
}
