namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// One account in several formats.
    /// </summary>
    public class CuentaFormateadaDto
    {
        /// <summary>
        /// Cuenta en formato IBAN
        /// </summary>
        public string CuentaIban { get; set; }

        /// <summary>
        /// Cuenta en formato CCC
        /// </summary>
        public string CuentaCcc { get; set; }

        /// <summary>
        /// Cuenta en formato Interno
        /// </summary>
        public string CuentaInterna { get; set; }

        /// <summary>
        /// Cuenta interna sin DC
        /// </summary>
        public string CuentaInternaSinDC { get; set; }
    }
}
