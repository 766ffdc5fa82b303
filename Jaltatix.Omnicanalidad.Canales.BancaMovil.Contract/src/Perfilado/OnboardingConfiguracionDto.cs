namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Datos del perfilado del show onboarding
    /// </summary>
    public class OnboardingConfiguracionDto
    {
        /// <summary>
        /// Obtiene o establece el contador del perfilado
        /// </summary>
        public int Count {get;set;}
    }
}
