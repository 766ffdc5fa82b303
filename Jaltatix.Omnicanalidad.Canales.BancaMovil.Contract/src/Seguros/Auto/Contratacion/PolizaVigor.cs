/*
 * Policy the customer already holds: insurer type and code, expiry date and a string of last
 * digits.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class PolizaVigor
    {
        [DataMember]
        public TipoAseguradora TipoAseguradora { get; set; }

        [DataMember]
        public string CodigoAseguradora { get; set; }

        /// <summary>
        /// Nullable, so a current policy can be sent without a known expiry.
        /// </summary>
        [DataMember]
        public DateTime? FechaVencimiento { get; set; }

        [DataMember]
        public string UltimosDigitos { get; set; }
    }
}
