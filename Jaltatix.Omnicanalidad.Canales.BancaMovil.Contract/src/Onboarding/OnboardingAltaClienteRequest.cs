using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// Both ids are plain strings with no validation attribute, so the "Obligatorio" notes are not
    /// enforced by this type.
    /// </summary>
    public class OnboardingAltaClienteRequest
    {
        /// <summary>
        /// Obligatorio: Id del dispositivo
        /// </summary>
        public String IdDispositivo { get; set; }

        /// <summary>
        /// Obligatorio: Id de la oferta
        /// </summary>
        public String IdProceso { get; set; }
    }
}
