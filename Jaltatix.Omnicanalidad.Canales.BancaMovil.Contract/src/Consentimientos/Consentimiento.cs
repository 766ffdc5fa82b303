/*
 * One consent entry listed by GetConsentimientosDisponiblesResponse; TipoConsentimiento and Estado
 * are plain ints here, not the TipoConsentimiento type the request classes use.
 */
using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos
{
    public class Consentimiento
    {
        public int TipoConsentimiento { get; set; }

        public int Estado { get; set; }

        public string LiteralConsentimiento { get; set; }

        public string Path { get; set; }
        public string MensajePantalla { get; set; }
    }
}
