/*
 * Names the operation whose receipt is requested; JsonIgnore keeps IdOperacion out of JSON, so
 * code must set it.
 */
using Newtonsoft.Json;
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos
{
    public class JustificanteConsentimientosRequest
    {
        [JsonIgnore]
        public Guid IdOperacion { get; set; }
     
    }
}
