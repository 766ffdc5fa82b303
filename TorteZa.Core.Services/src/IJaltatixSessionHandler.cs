/*
 * Session state used by OnboardingJaltatixHandler, which reads headers for each request, stores
 * returned session tokens with an optional expiry, and marks expiry on a 401.
 */
namespace TorteZa.Core.Services
{
    public interface IJaltatixSessionHandler
    {
        HeaderJaltatix GetUserHeaders();
        HeaderModel GetAppHeaders();
        void SetAppHeaders(HeaderModel headerModel);
        void SetSessionToken(string st, int? timerExpiresIn=null);
        void SetSesionExpirada();
        void SetIdentidadCookies(string cookies);

        ICheckModernHttpService GetModernHttpService();
    }
}
