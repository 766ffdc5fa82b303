namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// One line of an account's economic information.
    /// </summary>
    public class AgrInformacionEconomica
    {
        /// <summary>
        /// Campo que contiene el dato de la línea de información económica de la cuentas.
        /// </summary>
        public string Linea { get; set; }
    }
}
