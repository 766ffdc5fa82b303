/*
 * Groups four consent states, for advertising and data transfer to Talvotix or other companies;
 * the enums are not nullable, so an unset one reads as the enum's zero value.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class Clausulas
    {
        public GdprEstadoConsentimiento RecibirPublicidadTalvotix { get; set; }
        public GdprEstadoConsentimiento CesionDatosTalvotix { get; set; }
        public GdprEstadoConsentimiento RecibirPublicidadOtrasEmpresas { get; set; }
        public GdprEstadoConsentimiento CesionDatosOtrasEmpresas { get; set; }
    }
}
