/*
 * Aggregates a user's profile settings: nested Pfm, notification, onboarding and Beltelin
 * sections, plus dashboard styles and discreet-mode flags.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
    public class PerfilConfiguracion
    {
        public PerfilConfiguracionPfm Pfm { get; set; }

        public NotificacionesConfiguracion Notificaciones { get; set; }

        public OnboardingIbdConfiguracion OnboardingIbd { get; set; }

        public BeltelinConfiguracion Beltelin { get; set; }

        /// <summary>
        /// Nullable flags: null means unset, which is distinct from false.
        /// </summary>
        public bool? MostrarSugerenciaTraspasoACuentaContucasa { get; set; }
        /// <summary>
        /// The three dashboard areas each take their own TipoEstiloDashboard value.
        /// </summary>
        public TipoEstiloDashboard  EstiloCuentasDashboard { get; set; }
        public TipoEstiloDashboard EstiloTarjetasDashboard { get; set; }
        public TipoEstiloDashboard EstiloPublicidadDashboard { get; set; }
        public bool? ModoDiscretoPermanente { get; set; }
        public bool? ModoDiscretoActivo { get; set; }
    }
}
