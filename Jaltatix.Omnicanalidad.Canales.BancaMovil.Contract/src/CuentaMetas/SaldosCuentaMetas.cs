namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    /// <summary>
    /// Balances of a goals account. The fields are sent as separate figures and are not checked
    /// against one another in this contract.
    /// </summary>
    public class SaldosCuentaMetas
    {
        /// <summary>
        /// Iban de la cuenta a la que se asocia la cuenta metas
        /// </summary>
        public string CuentaMetasAsociada { get; set; }

        /// <summary>
        /// Importe total que no esta asginado a ninguna meta
        /// </summary>
        public decimal SaldoSinAsignar { get; set; }

        /// <summary>
        /// Importe total acumulado en la cuenta a la que se asocia las metas
        /// </summary>
        public decimal SaldoCuentaMetasAsociada { get; set; }

        /// <summary>
        /// Suma total del importe de todas las metas de la cuenta
        /// </summary>
        public decimal SaldoTotalAsignadoAMetas { get; set; }
    }
}
