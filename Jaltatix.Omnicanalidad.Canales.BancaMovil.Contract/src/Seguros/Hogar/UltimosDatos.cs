namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Últimos datos del asegurado
    /// </summary>
    public class UltimosDatos
    {
        /// <summary>
        /// Entidad Beneficiaria de la Operacion
        /// </summary>
        public string? EntidadBeneficiaria { get; set; }

        /// <summary>
        /// Número de la Operacion
        /// </summary>
        public string? NumeroPrestamo { get; set; }
    }
}
