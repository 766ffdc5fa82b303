/*
 * Returns the IdOperacion of the simulated auto operation; when the simulate request sent a null
 * IdOperacion, the id generated by the service comes back here.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using Newtonsoft.Json;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class SimularOperacionSeguroAutomovilResponse : BaseApiResponse
    {
        /// <summary>
        /// Identificador de la operación.
        /// </summary>
        [JsonProperty("IdOperacion")]
        [DataMember]
        public Guid IdOperacion { get; set; }
    }
}
