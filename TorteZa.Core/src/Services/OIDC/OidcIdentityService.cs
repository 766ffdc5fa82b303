/*
 * Runs the OpenID Connect flows for the app: interactive login through the system browser, logout,
 * and refresh-token exchange. Every public method builds a new OidcClient through
 * CreateOidcClient, so no client or token state is kept between calls and tokens live only in the
 * returned objects. Authenticate and RefreshToken turn any exception into a Credentials whose
 * Error holds the exception text, so callers check IsError instead of catching. Logout lets
 * exceptions propagate.
 */
using Duende.IdentityModel.OidcClient;
using Duende.IdentityModel.OidcClient.Browser;
using MvvmCross;
using TorteZa.Core.Services;

namespace TorteZa.Core.Services.OIDC
{
	public class OidcIdentityService : IOidcIdentityService
	{
		private const string CLIENT_ID = "jaltatix.omnicanalidad.canales.bancamovil.app.client";

		/// <summary>
		/// Joined with single spaces because the OIDC scope parameter is a space-delimited list;
		/// every client created here requests all of these scopes.
		/// </summary>
		public static string ScopesClientBancaMovil = String.Join(" ",
			"openid",
			"alfabetico",
			"identidad",
			"offline_access",
			"jaltatix.soporte.plataforma.identidad.api.self",
			"jaltatix.omnicanalidad.canales.bancamovil.apigateway",
			"jaltatix.omnicanalidad.canales.bancadigitalmovil.apigateway",
			"jaltatix.omnicanalidad.canales.sgv.apigateway",
			"talvotix.sgv.apigateway",
			"jaltatix.soporte.plataforma.notificaciones.apigateway",
			"jaltatix.soporte.plataforma.identidad.api.fido2",
			"jaltatix.soporte.plataforma.notificaciones",
			"welremex",
			"jaltatix.omnicanalidad.canales.ibconnect.apigateway",
			"jaltatix.omnicanalidad.canales.ibconnect.apigateway.tarjetas.datoscliente");

		private const string REDIRECT_URI_PRU = "talvotix.bancamovil.pruebas://login-identity";
		private const string REDIRECT_URI_PRO = "talvotix.bancamovil.prod://login-identity";
		/// <summary>
		/// Resolved on every read: the production redirect scheme is used only when the installed
		/// package name equals the production package name, otherwise the test scheme.
		/// </summary>
		private string REDIRECT_URI => Mvx.IoCProvider.Resolve<IPackageNameService>().GetPackageName().Equals("es.talvotix.torteza") ? REDIRECT_URI_PRO : REDIRECT_URI_PRU;
		
		public async Task<Credentials> Authenticate(string codigoUsuario = "", bool soloConsultas = false, string nombreUsuario = "", string loginType = "")
		{
			try
			{
				var oidcClient = CreateOidcClient();

				// prompt=login is always sent so the identity provider asks for credentials again
				// instead of reusing an existing browser session.
				var parameters = new Duende.IdentityModel.Client.Parameters
				{
					{"prompt", "login"},
				};

				// Each hint is added only when non-empty, and soloconsultas only when true, so
				// absent values never appear as empty parameters.
				if(!string.IsNullOrEmpty(codigoUsuario))
					parameters.Add("login_hint", codigoUsuario);

				if(!string.IsNullOrEmpty(nombreUsuario))
					parameters.Add("saved_user_name", nombreUsuario);

				if (!string.IsNullOrEmpty(loginType))
					parameters.Add("saved_user_logintype", loginType);

				if(soloConsultas)
					parameters.Add("soloconsultas", "true");

				LoginRequest request = new LoginRequest()
				{
					FrontChannelExtraParameters = parameters
				};

				var loginResult = await oidcClient.LoginAsync(request);
				return loginResult.ToCredentials();
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				return new Credentials
				{
					Error = ex.ToString()
				};
			}
		}

		public async Task<LogoutResult> Logout(string identityToken)
		{
			var oidcClient = CreateOidcClient();
			return await oidcClient.LogoutAsync(new LogoutRequest
			{
				IdTokenHint = identityToken
			});
		}

		public async Task<Credentials> RefreshToken(string refreshToken)
		{
			try
			{
				var oidcClient = CreateOidcClient();
				var refreshTokenResult = await oidcClient.RefreshTokenAsync(refreshToken);
				return refreshTokenResult.ToCredentials();
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				return new Credentials
				{
					Error = ex.ToString()
				};
			}
		}

		private OidcClient CreateOidcClient()
		{
			var url = $"{ApiSettings.JaltatixIdentidadBaseUrl}";
			var browser = new WebAuthenticatorBrowser(REDIRECT_URI, false, false);
			
			var oidcOptions = new OidcClientOptions()
			{
				Authority = url,
				ClientId = CLIENT_ID,
				Scope = ScopesClientBancaMovil,
				RedirectUri = REDIRECT_URI,
				Browser = browser
			};

			var oidcClient = new OidcClient(oidcOptions);
			return oidcClient;
		}
	}
}
