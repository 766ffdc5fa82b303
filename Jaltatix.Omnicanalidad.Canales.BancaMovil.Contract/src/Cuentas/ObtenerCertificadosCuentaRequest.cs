using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Search filters for account certificates. Every field is optional, so a null field applies no
    /// restriction.
    /// </summary>
    public class ObtenerCertificadosCuentaRequest
    {
        /// <summary>
        /// 
        /// </summary>
        /// <value>Código IBAN o 20 posiciones de la cuenta.</value>
        public string IbanCuenta { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Código del tipo de certificado.</value>
        /// <example>
        /// 1001
        /// </example>
        public int? TipoCertificado { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Fecha de generación inicial.</value>
        /// <example>
        /// "2018-05-06T02:00:00+02:00"
        /// </example>
        public DateTime? FechaGeneracionInicial { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Fecha de generación final.</value>
        /// <example>
        /// "2018-05-06T02:00:00+02:00"
        /// </example>
        public DateTime? FechaGeneracionFinal { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Listado de certificados que se quieren validar la existencia en base de datos. </value>
        /// <example>
        /// 1001
        /// </example>
        public IEnumerable<string> IdsCertificados { get; set; }
    }
}
