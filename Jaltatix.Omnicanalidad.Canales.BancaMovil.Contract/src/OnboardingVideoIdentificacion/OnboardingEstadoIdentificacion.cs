namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingVideoIdentificacion
{
    /// <summary>
    /// States of the video identification, as the numbers that EstadoIdentificacion carries.
    /// </summary>
    public static class OnboardingEstadoIdentificacion
    {
        public const int Iniciada = 0;
    }
}
