/*
 * A single required process id for requesting the contract-signing SMS; DataAnnotations validation
 * rejects null or empty values.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD
{
    public class OnBoardingIbdFirmarContratoIbdSolicitarSmsRequest
    {
        [Required]
        public String IdProceso { get; set; }
    }
}
