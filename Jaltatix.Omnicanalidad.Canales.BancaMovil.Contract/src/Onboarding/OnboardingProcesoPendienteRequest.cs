using System;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// [Required] is checked only where DataAnnotations validation runs, not by Newtonsoft on
    /// deserialisation.
    /// </summary>
    public class OnboardingProcesoPendienteRequest
    {
        /// <summary>
        /// Obligatorio: Id del dispositivo que ha solicitado el reconocimiento
        /// </summary>
        [Required]
        public String IdDispositivo { get; set; }
    }
}
