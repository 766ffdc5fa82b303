namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Result of starting the signature. When Error is true, Mensaje explains the problem and
    /// UrlFirma should not be followed. IdOperacion is a string here, not a Guid.
    /// </summary>
    public class IniciarFirmaCertificadoCuentaResponse
    {
        /// <summary>
        /// 
        /// </summary>
        /// <value>Identificador interno de la operación de firma creada.</value>
        /// <example>
        /// "c11eac09-887a-4382-8c5f-87ee56a45b26"
        /// </example>
        public string IdOperacion { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Url para redigir al usuario a la página de firma.</value>
        public string UrlFirma { get; set; }

        /// <summary>
        /// Mensaje se mostrará al usuario para informarle de que no se puede continuar con la operación
        /// </summary>
        public string Mensaje { get; set; }

        /// <summary>
        /// Indica si se produjo un error al realizar la operación
        /// </summary>
        public bool Error { get; set; }

    }
}
