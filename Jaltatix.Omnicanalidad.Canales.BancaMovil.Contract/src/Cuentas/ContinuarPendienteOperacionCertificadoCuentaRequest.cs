using System;
using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Request that names, by its Guid, the certificate operation left pending so that its flow can
    /// be resumed.
    /// </summary>
    public class ContinuarPendienteOperacionCertificadoCuentaRequest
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
