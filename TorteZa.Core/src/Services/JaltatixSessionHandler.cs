using MvvmCross;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// What the bank's calls send and get back about the session: the headers of the app and of
    /// the signed-in user, the session token the replies renew, the identity cookies, and the
    /// session ending when the bank rejects it.
    /// </summary>
    public class JaltatixSessionHandler : IJaltatixSessionHandler
    {
        private HeaderModel _appHeaders;

        public HeaderJaltatix GetUserHeaders()
        {
            return new HeaderJaltatix(App.Usuario);
        }

        public HeaderModel GetAppHeaders()
        {
            return _appHeaders;
        }

        public void SetAppHeaders(HeaderModel headerModel)
        {
            _appHeaders = headerModel;
        }

        /// <summary>
        /// Keeps the token for the signed-in user; with a lifetime (in seconds) the session is
        /// refreshed before it runs out.
        /// </summary>
        public void SetSessionToken(string st, int? timerExpiresIn = null)
        {
            if (App.Usuario == null)
                return;
            App.Usuario.SessionToken = st;
            if (timerExpiresIn.HasValue)
                Mvx.IoCProvider.Resolve<ISessionService>().StartTimerRefrescoSesionJaltatix(timerExpiresIn.Value);
        }

        /// <summary>The session token is dropped and no longer refreshed.</summary>
        public void SetSesionExpirada()
        {
            if (App.Usuario != null)
                App.Usuario.SessionToken = null;
            Mvx.IoCProvider.Resolve<ISessionService>().StopTimerRefreshTokenJaltatixSession();
        }

        public void SetIdentidadCookies(string cookies)
        {
            if (App.Usuario != null)
                App.Usuario.CookiesIdentity = cookies;
        }

        /// <summary>The platform's HTTP handler, which the bank's calls go through.</summary>
        public ICheckModernHttpService GetModernHttpService()
        {
            return Mvx.IoCProvider.Resolve<ICheckModernHttpService>();
        }
    }
}
