namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
	/// <summary>
	/// DTO que contiene los datos necesarios para realizar una peticion para obtener los datos de <see cref="OnboardingConfiguracionDto"/>. 
	/// </summary>
	public class OnboardingConfiguracionGetRequest
    {
	}
}
