using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Request that moves a certificate operation, identified by its Guid, into the pending state.
    /// </summary>
    public class DejarPendienteOperacionCertificadoCuentaRequest
    {
        /// <summary>
        /// 
        /// </summary>
        /// <value>identificador de la operación</value>
        /// <example>
        /// "c11eac09-887a-4382-8c5f-87ee56a45b26"
        /// </example>
        public System.Guid IdOperacion { get; set; }
    }
}
