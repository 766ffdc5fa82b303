/*
 * Named onboarding state codes. They are strings, so they compare directly with the string Estado
 * of OnBoardingIbdEstado.
 */
namespace TorteZa.Core.Models
{
    public class EstadoOnboardingIbd
    {
        public const string EstadoSmsIniciadoIdb = "50";
        public const string EstadoPreAltaIbd = "53";
        public const string EstadoSmsIniciadoNoValidado = "52";
        public const string EstadoSmsPrecontractualIbd = "54";
        public const string EstadoRealizadaAltaIbd = "55";
        public const string EstadoSmsPrecontracualNoValidado = "56";
        /// <summary>
        /// These two codes are single digits, unlike the two-digit codes above.
        /// </summary>
        public const string EstadoCompletado = "1";
        public const string EstadoCancelado = "0";
    }
}
