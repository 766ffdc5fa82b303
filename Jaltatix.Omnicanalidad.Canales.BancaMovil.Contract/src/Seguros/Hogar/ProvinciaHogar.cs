namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Datos de la provincia
    /// </summary>
    public class ProvinciaHogar
    {
        /// <summary>
        /// Código de la provincia
        /// </summary>
        public string? CodigoProvincia { get; set; }

        /// <summary>
        /// Abreviatura de la provincia
        /// </summary>
        public string? AbreviaturaProvincia { get; set; }

        /// <summary>
        /// Provincia
        /// </summary>
        public string? NombreProvincia { get; set; }
    }
}
