using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// SMS request for the documents step. It has the same shape as the data-step request.
    /// </summary>
    public class OnboardingDocumentosSolicitarSmsRequest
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
