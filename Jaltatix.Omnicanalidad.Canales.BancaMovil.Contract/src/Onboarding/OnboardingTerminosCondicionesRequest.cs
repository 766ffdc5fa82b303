namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding
{
    /// <summary>
    /// Defaults to false when omitted.
    /// </summary>
    public class OnboardingTerminosCondicionesRequest
    {
        /// <summary>
        /// True: Nuevo cliente
        /// False: Cliente talvotix direct
        /// </summary>
        public bool EsCliente { get; set; }
    }
}
