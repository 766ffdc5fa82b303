namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// A user's bank account identified by its IBAN.
    /// </summary>
    public class CuentasBancariasUsuario
    {
        /// <summary>
        /// Numero IBAN de la cuenta bancaria
        /// </summary>
        public string Iban { get; set; }

        /// <summary>
        /// Nombre IBAN de la cuenta bancaria
        /// </summary>
        public string NombreIban { get; set; }
    }
}
