using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// SMS request for the data step. OnboardingDocumentosSolicitarSmsRequest has the same shape
    /// but is a separate type.
    /// </summary>
    public class OnboardingDatosSolicitarSmsRequest
    {
        /// <summary>
        /// Obligatorio: Id del dispositivo que ha solicitado el reconocimiento
        /// </summary>
        public String IdDispositivo { get; set; }

        /// <summary>
        /// Obligatorio: Id proceso
        /// </summary>
        public String IdProceso { get; set; }
    }
}
