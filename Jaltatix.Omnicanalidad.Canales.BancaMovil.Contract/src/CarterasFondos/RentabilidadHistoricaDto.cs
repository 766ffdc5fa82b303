namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    /// <summary>
    /// One historical return point. CarteraModelo and PerfilRiesgo are enum types, so a code the
    /// enums do not define will not map onto them.
    /// </summary>
    public class RentabilidadHistoricaDto
    {
        /// <summary>
        /// Indica el código de la Cartera Modelo a la que está asociada la cuenta.
        /// ‘200’ Cartera Modelo sin riesgo.
        /// ‘030’ Cartera Modelo CT08.
        /// ‘100’ Cartera Modelo moderado ES0154.
        /// ‘210’ Cartera Modelo Prudente.
        /// ‘220’ Cartera Modelo Moderado ES0370.
        /// ‘230’ Cartera Modelo Tradicional.
        /// ‘040’ Cartera Modelo Arriesgado ES0630.
        /// ‘050’ Cartera Modelo Agresivo RV.
        /// ‘001’ Cartera Modelo PP Tradicional.
        /// ‘020’ Cartera Modelo PP Benchmark.
        /// ‘300’ 0 Cartera No Válida be
        /// </summary>
        public CarteraModelo CarteraModelo { get; set; }

        /// <summary>
        /// Descripción de la cartera modelo para la cuenta que se consulta
        /// </summary>
        public string DescripcionCarteraModelo { get; set; }

        /// <summary>
        /// Perfil de Riesgo asociado a la cuenta de carteras.
        /// 0 Sin Riesgo
        /// 1 CT08 nuevo recomendado
        /// 2 Riesgo Moderado ES0154
        /// 3 Perfil Prudente
        /// 4 Perfil Moderado ES0370
        /// 5 Perfil Tradicional
        /// 6 Perfil Arriesgado ES0630
        /// 7 Perfil Agresivo RV
        /// 8 Plan Personal Tradicional
        /// 9 Plan Personal Benchmark
        /// </summary>
        public PerfilRiesgo PerfilRiesgo { get; set; }

        /// <summary>
        /// Force Server Version 5402 + YYYYMMDD Días del primer mes de cada trimestre del año en curso y año anterior con formato
        /// YYYYMMDD
        /// </summary>
        public string Periodo { get; set; }

        /// <summary>
        /// ‘-’ indica rentabilidad Negativa
        /// ‘+’ indica rentabilidad Positiva
        /// Blanco indica que rentabilidad es Cero
        /// </summary>
        public decimal? Rentabilidad { get; set; }
    }
}
