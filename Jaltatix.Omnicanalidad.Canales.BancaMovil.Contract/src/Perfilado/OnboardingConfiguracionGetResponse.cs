namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Count is an int and reads 0 when the field is absent from the JSON.
    /// </summary>
    public class OnboardingConfiguracionGetResponse
    {
        /// <summary>
        /// Número de actualizaciones
        /// </summary>
        public int Count { get; set; }
    }
}
