/*
 * Carries a process id and an SMS code, and neither is marked [Required], unlike the matching
 * SMS-request type.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD
{
    public class OnBoardingIbdFirmarContratoIbdValidarSmsRequest
    {
        public String IdProceso { get; set; }
        public String ClaveSms { get; set; }
    }
}
