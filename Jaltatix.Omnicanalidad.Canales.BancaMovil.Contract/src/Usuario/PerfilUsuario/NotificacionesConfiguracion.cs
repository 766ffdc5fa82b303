/*
 * Notification settings: a terms acceptance flag and a counter of onboarding displays.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
    public class NotificacionesConfiguracion
    {
        public bool AcceptTerms { get; set; }

        public int CountShowOnboarding { get; set; }

    }
}
