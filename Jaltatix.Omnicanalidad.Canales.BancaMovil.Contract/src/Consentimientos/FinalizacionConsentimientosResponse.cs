/*
 * Outcome of finishing consent signing, with Titulo, Mensaje and EstadoFirma; it does not derive
 * from BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos
{
    public class FinalizacionConsentimientosResponse
    {
        public string Mensaje { get; set; }

        public string Titulo { get; set; }
        public EstadoFirmaConsentimiento EstadoFirma { get; set; }
    }
}
