namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response para borrar la operación de un certificado.
    /// </summary>
    public class BorrarOperacionCertificadoCuentaResponse
    {
        /// <summary>
        /// Indica si la operación ha sido borrada
        /// </summary>
        public bool Borrada { get; set; }
    }
}
