namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// The ordering party of an operation; Id holds the identity document.
    /// </summary>
    public class OrdenanteOperacion 
    {
        /// <summary>
        /// Documento de identidad de la persona
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Nombre de la persona
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Movil de la persona
        /// </summary>
        public string Movil { get; set; }
        /// <summary>
        /// Email de la persona
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// Otra información
        /// </summary>
        public string Informacion { get; set; }
        /// <summary>
        /// Iban de la cuenta de la persona
        /// </summary>
        public string Iban { get; set; }
    }
}
