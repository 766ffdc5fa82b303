namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Request para actualizar el perfilado del <see cref="OnboardingConfiguracionDto"/>
    /// </summary>
    public class OnboardingConfiguracionActualizarRequest
    {
        /// <summary>
        /// Obtiene o establece el count
        /// </summary>
        public int? Count { get; set; }
    }
}
