/*
 * Identifies the auto policy document to fetch by certificate number and collective number, both
 * plain strings.
 */
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Consultas
{
    [DataContract]  
    public class GetPolizaSeguroAutomovilRequest
    {
        [DataMember]
        public string NumeroCertificado { get; set; }

        [DataMember]
        public string NumeroColectiva { get; set; }
    }
}
