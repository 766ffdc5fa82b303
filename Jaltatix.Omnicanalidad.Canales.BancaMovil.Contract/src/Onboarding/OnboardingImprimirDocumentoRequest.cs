namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// TipoDocumento is free text. Only the values listed below are named, and none is checked
    /// here.
    /// </summary>
    public class OnboardingImprimirDocumentoRequest
    {
        /// <summary>
        /// Obligatorio: Id del dispositivo
        /// </summary>
        public string IdDispositivo { get; set; }

        /// <summary>
        /// Obligatorio: Id de la oferta
        /// </summary>
        public string IdProceso { get; set; }

        /// <summary>
        /// Obligatorio: Declaracion de datos /Datos básicos
        /// Contrato Cuenta
        /// Contrato Tarjeta
        /// Anexo Tarjeta Crédito
        /// </summary>
        public string TipoDocumento { get; set; }
    }
}
