/*
 * Request that starts a consent operation, giving creator name, consent type and consent state as
 * an int.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos
{
    public class InicioConsentimientoRequest
    {
        public string NombreCreador { get; set; }

        public TipoConsentimiento TipoConsentimiento { get; set; }
        public int EstadoConsentimiento { get; set; }

    }
}
