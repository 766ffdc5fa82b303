/*
 * Fetches an access token from the insurance service through the cache service's no-cache path. It
 * then starts the session service's refresh timer with the token's expiry and stores the token on
 * the current user held by App. All three services are resolved from the MvvmCross container on
 * each call.
 */
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.Services;
using MvvmCross;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using TorteZa.Core.Models;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers;

public class CyvelinSesionManager : ICyvelinSesionManager
{
    public CyvelinSesionManager()
    {
    }

    public async Task LoginCyvelin()
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var sessionService = Mvx.IoCProvider.Resolve<ISessionService>();
        GetTokenResponse? tokenResponse = null;
        try
        {
            tokenResponse = await _cacheService.GetDataNoCacheJaltatix(() => Mvx.IoCProvider.Resolve<ISegurosIberService>().GetToken());
            // Reached only after GetToken succeeds; a BackendException from the fetch goes back to
            // the caller and leaves the user's tokens untouched.
            sessionService.StartTimerRefreshTokenCyvelin(tokenResponse.Expires_in);
            if (string.IsNullOrEmpty(App.Usuario.SessionToken))
                App.Usuario.SessionToken = tokenResponse.Access_token;
            // The access token is written to the Cyvelin token, and to the session token only when none is held.
            App.Usuario.TokenCyvelin = tokenResponse.Access_token;

        }
        catch (BackendException e)
        {
            throw e;
        }
    }

}
