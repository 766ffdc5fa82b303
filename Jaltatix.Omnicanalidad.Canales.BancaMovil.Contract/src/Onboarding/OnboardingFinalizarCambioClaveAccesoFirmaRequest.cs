namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// Adds its fields to ImpersonationBaseRequest. IdProcesoSca should come from
    /// OnboardingIniciarCambioClaveAccesoFirmaResponse.
    /// </summary>
    public class OnboardingFinalizarCambioClaveAccesoFirmaRequest : ImpersonationBaseRequest
    {
        /// <summary>
        /// usuario del cliente
        /// </summary>
        public string Usuario { get; set; }

        /// <summary>
        /// Nueva clave de firma del cliente
        /// </summary>
        public string NewClaveFirma { get; set; }

        /// <summary>
        /// Nuevo password del cliente
        /// </summary>
        public string NewPassword { get; set; }

        /// <summary>
        /// Código sms enviado
        /// </summary>
        public string ClaveSms { get; set; }

        /// <summary>
        /// Id del proceso asociado al cambio
        /// </summary>
        public string IdProcesoSca { get; set; }
    }
}
