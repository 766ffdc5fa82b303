using TorteZa.Core.Services;

namespace TorteZa.Core.JaltatixManagers
{
	/// <summary>
	/// Gestiona la configuración de entornos (URLs y puertos de API) en tiempo de ejecución.
	/// </summary>
	public interface IEntornoManager
	{
		/// <summary>Restaura los valores de URL por defecto.</summary>
		/// <param name="restablecerTutorial">false para conservar el estado del tutorial (cambio de entorno).</param>
		Task RestaurarEntornoPorDefecto(bool restablecerTutorial = true);

		/// <summary>
		/// Configura la URL del entorno activo.
		/// </summary>
		Task ConfigurarEntorno(
			EntornoApp entorno,
			string customApiBaseUrl = null,
			int customApiPort = -1,
			string customMicroApiUrl = null,
			bool restablecerTutorial = true);
	}
}
