/*
 * A single required process id for requesting a new-process SMS; validation rejects null or empty
 * values.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD
{
    public class OnBoardingIbdNuevoProcesoSolicitarSmsRequest
    {
        [Required]
        public String IdProceso { get; set; }
    }
}
