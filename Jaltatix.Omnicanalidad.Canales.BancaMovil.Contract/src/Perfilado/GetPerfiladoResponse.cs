namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene los datos de retorno de la peticion
    /// </summary>    
    public class GetPerfiladoResponse
    {
        /// <summary>
        /// Obtiene o establece el detalle de los datos del interlocutor personalizado de beltelin
        /// </summary>
        public BeltelinPersonalizacionDto BeltelinPersonalizacion { get; set; }

        /// <summary>
        /// Obtiene o establece el detalle del perfilado de notificaciones
        /// </summary>
        public NotificacionesConfiguracionDto NotificacionesConfiguracion { get; set; }

        /// <summary>
        /// Obtiene o establece el detalle del perfilado de onboarding
        /// </summary>
        public OnboardingConfiguracionDto OnboardingConfiguracion { get; set; }

        /// <summary>
        /// Obtiene o establece el detalle del perfilado de PFM
        /// </summary>
        public PfmConfiguracionDto PfmConfiguracion { get; set; }        
    }
}
