// Stands in for the Android half of Microsoft.Maui.Authentication (Microsoft.Maui.Essentials):
// this host has no browser to sign in with, so the request is recorded in the app folder's
// requests.log and ends as a sign-in whose page the user closed (TaskCanceledException).
namespace Microsoft.Maui.Authentication;

public class WebAuthenticatorOptions
{
    public Uri Url { get; set; }

    public Uri CallbackUrl { get; set; }

    public bool PrefersEphemeralWebBrowserSession { get; set; }
}

/// <summary>The values that the callback URL carried back.</summary>
public class WebAuthenticatorResult
{
    public Dictionary<string, string> Properties { get; } = new();
}

public interface IWebAuthenticator
{
    Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions webAuthenticatorOptions);
}

public static class WebAuthenticator
{
    public static IWebAuthenticator Default { get; } = new NoBrowser();

    sealed class NoBrowser : IWebAuthenticator
    {
        public Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions webAuthenticatorOptions)
        {
            AppFolder.Record("WebAuthenticator.Authenticate", webAuthenticatorOptions.Url, webAuthenticatorOptions.CallbackUrl);
            return Task.FromCanceled<WebAuthenticatorResult>(new CancellationToken(true));
        }
    }
}
