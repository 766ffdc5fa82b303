/*
 * Implements IOidcIdentityService without contacting an identity server: Authenticate and
 * RefreshToken return fixed Credentials, and Logout returns a fixed successful LogoutResult.
 * CreateOidcClient builds a Duende OidcClient configured with the authority from ApiSettings, the
 * scope list and the production redirect URI. WebAuthenticatorBrowser adapts the MAUI
 * WebAuthenticator to Duende's IBrowser: it opens the authorization URL, waits for the callback
 * and rebuilds the returned properties into a redirect URL that OidcClient can parse.
 */
using Duende.IdentityModel;
using Duende.IdentityModel.OidcClient;
using Duende.IdentityModel.OidcClient.Browser;

using Microsoft.Maui.Authentication;

using MvvmCross;

using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.OIDC;

public class OidcIdentityServiceDemo : IOidcIdentityService
{
    const string CLIENT_ID = "YOUR_CLIENT_ID";
    const string REDIRECT_URI_PRU = "talvotix.bancamovil.pruebas://login-identity";
    const string REDIRECT_URI_PRO = "talvotix.bancamovil.prod://login-identity";

    /// <summary>
    /// Scopes are joined with single spaces because OAuth expects one space-delimited scope
    /// parameter; any scope added to this list is requested by every client CreateOidcClient
    /// builds.
    /// </summary>
    public static string ScopesClientBancaMovil = string.Join(" ", new[] {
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
    "jaltatix.omnicanalidad.canales.ibconnect.apigateway.tarjetas.datoscliente" });

    public OidcIdentityServiceDemo()
    {
    }


    /// <summary>
    /// Authenticate
    /// </summary>
    public async Task<Credentials> Authenticate(string codigoUsuario = "", bool soloConsultas = false, string nombreUsuario = "", string loginType = "")
    {

        try
        {
            // All arguments are ignored; each call returns the same tokens, an empty Error, an
            // empty ClaimsPrincipal and an expiry one hour after default(DateTimeOffset).
            return
                new Credentials
                {
                    AccessToken = "AAAAA-1",
                    IdentityToken = "iiiii",
                    RefreshToken = "RRRR-1",
                    AccessTokenExpiration = default(DateTimeOffset).AddHours(1),
                    Error = string.Empty,
                    User = new System.Security.Claims.ClaimsPrincipal()
                };

        }
        catch (Exception e)
        {
            System.Console.WriteLine(e);

                return
                 new Credentials { Error = e.ToString() };
        }
    }

    /// <summary>
    /// The identity token is not used; the result always has empty Error and ErrorDescription and
    /// Response "OK".
    /// </summary>
    public async Task<LogoutResult> Logout(string identityToken)
    {
        OidcClient client = CreateOidcClient();

        var result = new Duende.IdentityModel.OidcClient.LogoutResult();
        result.Error = string.Empty;
        result.ErrorDescription = string.Empty;
        result.Response = "OK";

        return result;
    }

    /// <summary>
    /// Ignores the refresh token and returns the same fixed credentials as Authenticate.
    /// </summary>
    public async Task<Credentials> RefreshToken(string refreshToken)
    {
        try
        {
            return
                new Credentials
                {
                    AccessToken = "AAAAA-1",
                    IdentityToken = "iiiii",
                    RefreshToken = "RRRR-1",
                    AccessTokenExpiration = default(DateTimeOffset).AddHours(1),
                    Error = string.Empty,
                    User = new System.Security.Claims.ClaimsPrincipal()
                };
        }
        catch (Exception e)
        {
            System.Console.WriteLine(e);

            return
             new Credentials { Error = e.ToString() };
        }
    }

    /// <summary>
    /// The authority is read from ApiSettings on each call, and the redirect URI and the browser
    /// callback use the same production value so that they match.
    /// </summary>
    OidcClient CreateOidcClient()
    {
        var options =
            new OidcClientOptions()
            {
                Authority = ApiSettings.JaltatixIdentidadBaseUrl,

                ClientId = CLIENT_ID,

                Scope = ScopesClientBancaMovil,

                RedirectUri = REDIRECT_URI_PRO,
                Browser = new WebAuthenticatorBrowser(REDIRECT_URI_PRO, false, false)
            };

        return new OidcClient(options);
    }
}

public class WebAuthenticatorBrowser :
    IBrowser
{
    readonly string _callbackUrl;
    bool _useNativeBrowser;
    bool _allowBackNavigation;

    /// <summary>
    /// A null callbackUrl is stored as an empty string.
    /// </summary>
    public WebAuthenticatorBrowser(string callbackUrl = null, bool useNativeBrowser = false, bool allowBackNavigation = false)
    {
        _callbackUrl = callbackUrl ?? "";
        _useNativeBrowser = useNativeBrowser;
        _allowBackNavigation = allowBackNavigation;
    }

    public async Task<BrowserResult> InvokeAsync(BrowserOptions options, System.Threading.CancellationToken cancellationToken = default)
    {
        try
        {
            // The callback comes from options.EndUrl, not from the constructor's callbackUrl;
            // PrefersEphemeralWebBrowserSession asks the platform for a session that does not
            // share cookies where the platform supports it.
            var result = await WebAuthenticator.Default.AuthenticateAsync(new WebAuthenticatorOptions
            {
                Url = new Uri(options.StartUrl),
                CallbackUrl = new Uri(options.EndUrl),
                PrefersEphemeralWebBrowserSession = true
            });

            // A null result is reported as UnknownError rather than thrown, so OidcClient receives
            // a failed BrowserResult.
            if (result == null)
                return new BrowserResult
                {
                    ResultType = BrowserResultType.UnknownError
                };

            // Construimos la URL de respuesta
            var raw = this.ToRawIdentityUrl(options.EndUrl, result);

            // On success the response is the rebuilt redirect URL, which OidcClient parses for the
            // authorization code and state.
            BrowserResult x = new BrowserResult
            {
                ResultType = BrowserResultType.Success,
                Response = raw
            };



            return x;
        }
        catch (TaskCanceledException)
        {
            // Cancellation surfacing as TaskCanceledException is reported as Timeout.
            return new BrowserResult { ResultType = BrowserResultType.Timeout };
        }
        catch (Exception ex)
        {
            // Any other exception becomes UnknownError with the full exception text in Error.
            var r = new BrowserResult
            {
                ResultType = BrowserResultType.UnknownError
            };
            r.Error = ex.ToString();

            return r;
        }
    }

    /// <summary>
    /// Appends every property returned by the authenticator to redirectUrl as query parameters; for
    /// example properties code=c1 and state=s1 give redirectUrl followed by
    /// "?code=c1&amp;state=s1".
    /// </summary>
    public string ToRawIdentityUrl(string redirectUrl, WebAuthenticatorResult result)
    {
        var query = new Duende.IdentityModel.Client.RequestUrl(redirectUrl);

        return query.Create(new Duende.IdentityModel.Client.Parameters(result.Properties));
    }

}
