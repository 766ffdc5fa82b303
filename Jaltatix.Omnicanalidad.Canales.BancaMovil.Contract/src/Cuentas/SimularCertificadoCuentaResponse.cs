using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response del servicio de simulación de certificado.
    /// </summary> 
    public class SimularCertificadoCuentaResponse : BaseApiResponse
    {
        /// <summary>
        /// 
        /// </summary>
        /// <value>Identificador de la operación.</value>
        /// <example>
        /// "af24993f-cc8a-44bf-b977-73ef26444eda"
        /// </example>
        public Guid IdOperacion { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Importe comisión.</value>
        /// <example>
        /// 18.75
        /// </example>
        public decimal ImporteComision { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Saldo de la cuenta en la fecha de consulta</value>
        /// <example>
        /// ["1400"]
        /// </example>
        public decimal? Saldo { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value>Fecha caducidad certificado.</value>
        /// <example>
        /// 2021-10-12T16:55:36+02:00
        /// </example>
        public DateTime? FechaCaducidad { get; set; }
    }
}
