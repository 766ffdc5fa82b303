/*
 * Sets which backend environment the app talks to by copying one preset of endpoint URLs and
 * labels from EntornoConfig into the static ApiSettings. RestaurarEntornoPorDefecto picks a preset
 * from the package name and hands it to ConfigurarEntorno. ConfigurarEntorno decides whether the
 * environment really changes, writes the new values, and only on a change clears app data, fetches
 * the terms version and re-initialises services. ApiSettings is state shared with the rest of the
 * app, so every field a preset writes takes effect as soon as it is written.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers;

public class EntornoManager : IEntornoManager
{
	/// <summary>
	/// Picks Pruebas when the package name equals one exact literal, and Produccion otherwise. The
	/// comparison is ordinal and case-sensitive. It passes no custom URLs and port -1, so only
	/// restablecerTutorial reaches ConfigurarEntorno.
	/// </summary>
	public async Task RestaurarEntornoPorDefecto(bool restablecerTutorial = true)
	{
		if (Mvx.IoCProvider.Resolve<IPackageNameService>().GetPackageName().Equals("es.talvotix.torteza.v2.piloto"))
		{
			await ConfigurarEntorno(EntornoApp.Pruebas, null, -1, null, restablecerTutorial);
		}
		else
		{
			await ConfigurarEntorno(EntornoApp.Produccion, null, -1, null, restablecerTutorial);
		}
	}
	
	/// <summary>
	/// customApiBaseUrl and customMicroApiUrl are read only by the Custom case. An EntornoApp value
	/// with no case leaves the flag false and ApiSettings unchanged.
	/// </summary>
	public async Task ConfigurarEntorno(EntornoApp entorno, string? customApiBaseUrl = null, int customApiPort = -1, string? customMicroApiUrl = null, bool restablecerTutorial = true)
	{
		var entornoSeleccionado = false;
			
		switch (entorno)
		{
			case EntornoApp.Pruebas:
				// The check must run before the Set call, because the Set call overwrites
				// ApiSettings.Entorno. If current equals the target, the flag stays false: the
				// same values are written again and no data is deleted. If the current environment
				// is Produccion and Pruebas is requested, the flag becomes true and the reset
				// below runs.
				entornoSeleccionado = ApiSettings.Entorno != EntornoConfig.Pruebas.Entorno;
				SetCurrentEntornoPruebas();
				break;
			case EntornoApp.PrePru:
				entornoSeleccionado = ApiSettings.Entorno != EntornoConfig.PrePru.Entorno;
				SetCurrentEntornoPrePru();
				break;
			case EntornoApp.PreProd:
				entornoSeleccionado = ApiSettings.Entorno != EntornoConfig.PreProd.Entorno;
				SetCurrentEntornoPreProd();
				break;
			case EntornoApp.PruProd:
				entornoSeleccionado = ApiSettings.Entorno != EntornoConfig.PruProd.Entorno;
				SetCurrentEntornoPruProd();
				break;
			case EntornoApp.Produccion:
				entornoSeleccionado = ApiSettings.Entorno != EntornoConfig.Produccion.Entorno;
				SetCurrentEntornoProduccion();
				break;
			// Custom always counts as a change, because its URLs may differ from the current
			// ones whatever the current environment is.
			case EntornoApp.Custom:
				entornoSeleccionado = true;
				SetCurrentEntornoCustom(customApiBaseUrl, customMicroApiUrl);
				break;
		}

		// The steps run in this order: delete app data, await the terms version for the new
		// endpoints, then re-initialise the services. A failure in the awaited call ends the
		// method before InitServiciosEntornoReal runs.
		if (entornoSeleccionado)
		{
			var configManager = Mvx.IoCProvider.Resolve<IConfigManager>();
			var configuracionManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();

			// restablecerTutorial goes only to this call, so it has an effect only when the
			// environment actually changes.
			configuracionManager.DeleteAppData(restablecerTutorial);
			await configManager.GetUltimaVersionTerminos();
			App.InitServiciosEntornoReal();
		}
	}

	/// <summary>
	/// Each SetCurrent method copies the same nine fields from its preset into ApiSettings. Keep
	/// the five copies in step when a field is added.
	/// </summary>
	private void SetCurrentEntornoPruebas()
	{
		ApiSettings.APIBaseUrl = EntornoConfig.Pruebas.APIBaseUrl;
		ApiSettings.PlayBackMode = EntornoConfig.Pruebas.PlayBackMode;
		ApiSettings.Entorno = EntornoConfig.Pruebas.Entorno;
		ApiSettings.EntornoToShow = EntornoConfig.Pruebas.EntornoToShow;
		ApiSettings.JaltatixAPIBaseUrl = EntornoConfig.Pruebas.JaltatixAPIBaseUrl;
		ApiSettings.JaltatixIdentidadBaseUrl = EntornoConfig.Pruebas.JaltatixIdentidadBaseUrl;
		ApiSettings.JaltatixAPIDomain = EntornoConfig.Pruebas.JaltatixAPIDomain;
		ApiSettings.JaltatixMUROHubUrl = EntornoConfig.Pruebas.JaltatixMUROHubUrl;
		ApiSettings.SGVBaseUrl = EntornoConfig.Pruebas.SGVBaseUrl;
	}

	private void SetCurrentEntornoPrePru()
	{
		ApiSettings.APIBaseUrl = EntornoConfig.PrePru.APIBaseUrl;
		ApiSettings.PlayBackMode = EntornoConfig.PrePru.PlayBackMode;
		ApiSettings.Entorno = EntornoConfig.PrePru.Entorno;
		ApiSettings.EntornoToShow = EntornoConfig.PrePru.EntornoToShow;
		ApiSettings.JaltatixAPIBaseUrl = EntornoConfig.PrePru.JaltatixAPIBaseUrl;
		ApiSettings.JaltatixIdentidadBaseUrl = EntornoConfig.PrePru.JaltatixIdentidadBaseUrl;
		ApiSettings.JaltatixAPIDomain = EntornoConfig.PrePru.JaltatixAPIDomain;
		ApiSettings.JaltatixMUROHubUrl = EntornoConfig.PrePru.JaltatixMUROHubUrl;
		ApiSettings.SGVBaseUrl = EntornoConfig.PrePru.SGVBaseUrl;
	}
	
	private void SetCurrentEntornoPreProd()
	{
		ApiSettings.APIBaseUrl = EntornoConfig.PreProd.APIBaseUrl;
		ApiSettings.PlayBackMode = EntornoConfig.PreProd.PlayBackMode;
		ApiSettings.Entorno = EntornoConfig.PreProd.Entorno;
		ApiSettings.EntornoToShow = EntornoConfig.PreProd.EntornoToShow;
		ApiSettings.JaltatixAPIBaseUrl = EntornoConfig.PreProd.JaltatixAPIBaseUrl;
		ApiSettings.JaltatixIdentidadBaseUrl = EntornoConfig.PreProd.JaltatixIdentidadBaseUrl;
		ApiSettings.JaltatixAPIDomain = EntornoConfig.PreProd.JaltatixAPIDomain;
		ApiSettings.JaltatixMUROHubUrl = EntornoConfig.PreProd.JaltatixMUROHubUrl;
		ApiSettings.SGVBaseUrl = EntornoConfig.PreProd.SGVBaseUrl;
	}
	
	private void SetCurrentEntornoPruProd()
	{
		ApiSettings.APIBaseUrl = EntornoConfig.PruProd.APIBaseUrl;
		ApiSettings.PlayBackMode = EntornoConfig.PruProd.PlayBackMode;
		ApiSettings.Entorno = EntornoConfig.PruProd.Entorno;
		ApiSettings.EntornoToShow = EntornoConfig.PruProd.EntornoToShow;
		ApiSettings.JaltatixAPIBaseUrl = EntornoConfig.PruProd.JaltatixAPIBaseUrl;
		ApiSettings.JaltatixIdentidadBaseUrl = EntornoConfig.PruProd.JaltatixIdentidadBaseUrl;
		ApiSettings.JaltatixAPIDomain = EntornoConfig.PruProd.JaltatixAPIDomain;
		ApiSettings.JaltatixMUROHubUrl = EntornoConfig.PruProd.JaltatixMUROHubUrl;
		ApiSettings.SGVBaseUrl = EntornoConfig.PruProd.SGVBaseUrl;
	}

	private void SetCurrentEntornoProduccion()
	{
		ApiSettings.APIBaseUrl = EntornoConfig.Produccion.APIBaseUrl;
		ApiSettings.PlayBackMode = EntornoConfig.Produccion.PlayBackMode;
		ApiSettings.Entorno = EntornoConfig.Produccion.Entorno;
		ApiSettings.EntornoToShow = EntornoConfig.Produccion.EntornoToShow;
		ApiSettings.JaltatixAPIBaseUrl = EntornoConfig.Produccion.JaltatixAPIBaseUrl;
		ApiSettings.JaltatixIdentidadBaseUrl = EntornoConfig.Produccion.JaltatixIdentidadBaseUrl;
		ApiSettings.JaltatixAPIDomain = EntornoConfig.Produccion.JaltatixAPIDomain;
		ApiSettings.JaltatixMUROHubUrl = EntornoConfig.Produccion.JaltatixMUROHubUrl;
		ApiSettings.SGVBaseUrl = EntornoConfig.Produccion.SGVBaseUrl;
	}
	
	/// <summary>
	/// Empty or null custom URLs fall back to the Pruebas preset. For example, passing "" and null
	/// gives Pruebas' APIBaseUrl and JaltatixAPIBaseUrl. Entorno becomes "LOCAL", so a later named
	/// preset counts as a change unless its Entorno is also "LOCAL".
	/// </summary>
	private void SetCurrentEntornoCustom(string? customApiBaseUrl, string? customMicroApiUrl)
	{
		ApiSettings.APIBaseUrl = string.IsNullOrEmpty(customApiBaseUrl) ? EntornoConfig.Pruebas.APIBaseUrl : customApiBaseUrl;
		ApiSettings.PlayBackMode = EntornosBackend.CUSTOM;
		ApiSettings.Entorno = "LOCAL";
		ApiSettings.EntornoToShow = "LOCAL";
		// JaltatixIdentidadBaseUrl uses the Pruebas value, like the other non-custom endpoints.
		ApiSettings.JaltatixIdentidadBaseUrl = EntornoConfig.Pruebas.JaltatixIdentidadBaseUrl;
		ApiSettings.JaltatixAPIBaseUrl = string.IsNullOrEmpty(customMicroApiUrl) ? EntornoConfig.Pruebas.JaltatixAPIBaseUrl : customMicroApiUrl;
		ApiSettings.JaltatixAPIDomain = EntornoConfig.Pruebas.JaltatixAPIDomain;
		ApiSettings.JaltatixMUROHubUrl = EntornoConfig.Pruebas.JaltatixMUROHubUrl;
		ApiSettings.SGVBaseUrl = EntornoConfig.Pruebas.SGVBaseUrl;
	}
}
