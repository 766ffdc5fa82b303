using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// ClaveSMS carries the SMS code for the documents step and has no validation attribute.
    /// </summary>
    public class OnboardingDocumentosValidarSmsRequest
    {
        /// <summary>
        /// Obligatorio: Id del dispositivo que ha solicitado el reconocimiento
        /// </summary>
        public String IdDispositivo { get; set; }

        /// <summary>
        /// Obligatorio: Id proceso
        /// </summary>
        public String IdProceso { get; set; }

        /// <summary>
        /// ClaveSMS carries the SMS code for the documents step and has no validation attribute.
        /// </summary>
        public String ClaveSMS { get; set; }
    }
}
