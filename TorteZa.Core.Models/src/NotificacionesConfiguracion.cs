/*
 * Stored configuration with a derived ShowOnboarding flag.
 */
using Newtonsoft.Json;

namespace TorteZa.Core.Models
{
    public class NotificacionesConfiguracion
    {
        /// <summary>
        /// Newtonsoft.Json reads and writes this property under the key "AcceptTerms", not under
        /// its property name.
        /// </summary>
        [JsonProperty("AcceptTerms")]
        public bool PrimeraConfiguracionAlertasPfmRealizada { get; set; }

        public int CountShowOnboarding { get; set; }

        /// <summary>
        /// True only when the setup flag is false and the count is positive; a count of 0 gives
        /// false.
        /// </summary>
        public bool ShowOnboarding =>
            !PrimeraConfiguracionAlertasPfmRealizada && CountShowOnboarding > 0;
    }
}
