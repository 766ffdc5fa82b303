namespace TorteZa.Core.Services
{
    /// <summary>
    /// Names of the headers in which the API hands back the renewed session token and its life.
    /// </summary>
    public static class WebApiHeadersHelper
    {
        public const string USER_SESSSION_TOKEN_HEADER = "x-talvotix-st";
        public const string USER_SESSSION_TOKEN_EXPIREDIN_HEADER = "x-talvotix-st-expirein";
    }
}
