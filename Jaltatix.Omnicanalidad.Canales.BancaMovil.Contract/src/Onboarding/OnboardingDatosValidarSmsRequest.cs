using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// ClaveSMS carries the code that was sent by SMS. It has no attribute, so it may arrive null.
    /// </summary>
    public class OnboardingDatosValidarSmsRequest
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
        /// Spelled ClaveSMS here but ClaveSms in other requests. JSON property names follow the C#
        /// names.
        /// </summary>
        public String ClaveSMS { get; set; }
    }
}
