namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Tipos de cuenta destino transferencia en el datepicker
    /// </summary>
    public enum TipoBeneficiario
    {
        /// <summary>
        /// Beneficiario tipo Cuenta
        /// </summary>
        Cuenta,
        /// <summary>
        /// Beneficiario tipo Cuenta de Confianza
        /// </summary>
        CuentaConfianza,
        Propia
    }
}
