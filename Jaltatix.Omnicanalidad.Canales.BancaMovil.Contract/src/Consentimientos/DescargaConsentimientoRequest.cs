/*
 * Request to download a consent document; AceptaConsentimiento is typed as a string, not a bool.
 */
using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos
{
    public class DescargaConsentimientoRequest
    {
        public string AceptaConsentimiento { get; set; }

        public TipoConsentimiento TipoConsentimiento { get; set; }
        
    }
}
