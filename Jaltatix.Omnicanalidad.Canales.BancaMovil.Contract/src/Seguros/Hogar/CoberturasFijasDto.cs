namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Coberturas fijas
    /// </summary>
    public class CoberturasFijasDto
    {
        /// <summary>
        /// Enum de la responsabilidad civil
        /// </summary>
        public ResponsabilidadCivil ResponsabilidadCivil { get; set; }

        /// <summary>
        /// Enum de la restauración estética del continente
        /// </summary>
        public DanyosEsteticosContinente RestauracionEstetica { get; set; }
    }
}
