/*
 * Schedules the background upkeep of a signed-in session: periodic refresh of the platform, PFM,
 * Jaltatix-session and identity tokens, a one-shot clearing of the Cyvelin token, and a
 * user-inactivity timeout. Each Start method stores a timeout, disposes any existing timer and,
 * only when App.Usuario holds the needed tokens, arms a new one through its Reset method; the
 * timer callback then works directly on App.Usuario. Refresh callbacks stop their own timer once
 * the app has been in the background longer than App.TOMBSTONING_TIMEOUT_SECONDS since the last
 * action, and they swallow exceptions. The idle timer fires once and then either extends itself or
 * navigates to the inactivity sign-out screen.
 */
using Microsoft.Extensions.Logging;
using MvvmCross;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using Timer = TorteZa.Core.Helpers.Timer;

namespace TorteZa.Core.Services
{
    public class SessionService : ISessionService
    {
        private Timer RefreshTokenTimer;
        private Timer RefreshTokenIdentidadTimer;
        private Timer RefreshTokenPFMTimer;
        private Timer RefreshTokenJaltatixSessionTimer;
        private Timer RefreshTokenCyvelinTimer;
        private System.Timers.Timer IdleTimeoutTimer;

        /// <summary>
        /// Lower bound for the platform and PFM refresh interval: 5 minutes, 300000 ms.
        /// </summary>
        private int MIN_SESSION_TIME = (int)(TimeSpan.FromMinutes(5).TotalMilliseconds);
        /// <summary>
        /// Default inactivity limit, 5 minutes in milliseconds, used by the parameterless
        /// StartTimerInactividadUsuario.
        /// </summary>
        private double IDLE_TIMEOUT_LIMIT = TimeSpan.FromMinutes(5).TotalMilliseconds;

        /// <summary>
        /// Private so instances are only created through NewInstance.
        /// </summary>
        private SessionService()
        {
        }

        public static SessionService NewInstance()
        {
            return new SessionService();
        }

        public double SessionTimeOut { get; set; }
        public int JaltatixSessionTimeoutMilis { get; set; }
        public int IdentidadRefreshTimeoutMilis { get; set; }
        public int CyvelinTimeoutMilis { get; set; }

        public void StartTimerRefreshToken(TimeSpan timeout)
        {
            if (RefreshTokenTimer != null)
            {
                RefreshTokenTimer.Dispose();
            }

            // Refresh at three quarters of the timeout: for 20 minutes, 1200000 - 300000 = 900000
            // ms, which is 15 minutes.
            SessionTimeOut = timeout.TotalMilliseconds - timeout.TotalMilliseconds / 4;

            // Without a signed-in user the value is stored but no timer is armed, and the old one
            // is already disposed.
            if (App.Usuario != null)
            {
                ResetTimerRefreshToken();

                ResetTimerRefreshTokenPFM();
            }
        }

        public void ResetTimerRefreshToken()
        {
            RefreshTokenTimer?.Dispose();
            // The interval is SessionTimeOut clamped up to MIN_SESSION_TIME and passed for both
            // timing arguments: a 4-minute timeout gives 180000 ms, which is raised to 300000 ms.
            RefreshTokenTimer = new Timer(async (state) =>
            {
                await CallRefreshToken();
            }, null, (int)SessionTimeOut < MIN_SESSION_TIME ? MIN_SESSION_TIME : (int)SessionTimeOut, (int)SessionTimeOut < MIN_SESSION_TIME ? MIN_SESSION_TIME : (int)SessionTimeOut);
        }

        public void ResetTimerRefreshTokenPFM()
        {
            RefreshTokenPFMTimer?.Dispose();
            // Uses SessionTimeOut and the same 5-minute floor as the platform refresh timer, so
            // both get the same interval.
            RefreshTokenPFMTimer = new Timer(async (state) =>
            {
                await CallRefreshPfmToken();
            }, null, (int)SessionTimeOut < MIN_SESSION_TIME ? MIN_SESSION_TIME : (int)SessionTimeOut, (int)SessionTimeOut < MIN_SESSION_TIME ? MIN_SESSION_TIME : (int)SessionTimeOut);
        }

        private async Task CallRefreshToken()
        {
            HeaderSecurity headerSecurity = new HeaderSecurity(App.Usuario);
            try
            {
                // In the background the refresh continues only until the time since the last user
                // action passes the tombstoning limit; after that the timer is stopped and not
                // re-armed here.
                if (App.AppIsInBackground)
                {
                    if ((DateTime.UtcNow - App.LastActionTimestamp).TotalSeconds > App.TOMBSTONING_TIMEOUT_SECONDS)
                    {
                        StopTimerRefreshToken();
                        return;
                    }
                }

                // Errors are swallowed, so a failed refresh leaves the timer armed.
                await Mvx.IoCProvider.Resolve<IIdentidadManager>().RefreshTokenPlataformaMulticanal();
            }
            catch (Exception)
            {
                //Ignoramos la excepción
            }
        }

        private async Task CallRefreshPfmToken()
        {
            try
            {
                // Does nothing unless the user is signed into PFM; the timer stays armed either
                // way.
                if (App.Usuario != null && App.Usuario.PfmLogado)
                {
                    if (App.AppIsInBackground)
                    {
                        if ((DateTime.UtcNow - App.LastActionTimestamp).TotalSeconds > App.TOMBSTONING_TIMEOUT_SECONDS)
                        {
                            StopTimerRefreshTokenPFM();
                            return;
                        }
                    }

                    var request = new global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.RefreshRequest { RefreshToken = App.Usuario.PfmInfo.RefreshToken };
                    var response = await Mvx.IoCProvider.Resolve<IPfmService>().RefreshToken(request);
                    // Both PFM tokens are replaced only on a non-null response; otherwise the
                    // current ones are kept for the next attempt.
                    if (response != null)
                    {
                        App.Usuario.PfmInfo.AccessToken = response.AccessToken;
                        App.Usuario.PfmInfo.RefreshToken = response.RefreshToken;
                    }
                }
            }
            catch (Exception)
            {
                //Ignoramos c.c. en error
            }
        }

        public void StopTimerRefreshToken()
        {
            RefreshTokenTimer?.Dispose();
        }

        public void StopTimerRefreshTokenPFM()
        {
            RefreshTokenPFMTimer?.Dispose();
        }

        //Sesión Jaltatix
        public void StartTimerRefrescoSesionJaltatix(int expirationTimeInSeconds)
        {
            // Non-positive expirations are ignored, leaving any existing timer and
            // JaltatixSessionTimeoutMilis unchanged.
            if (expirationTimeInSeconds <= 0)
            {
                return;
            }

            JaltatixSessionTimeoutMilis = expirationTimeInSeconds * 1000;
            if (RefreshTokenJaltatixSessionTimer != null)
            {
                RefreshTokenJaltatixSessionTimer.Dispose();
            }

            // Armed only when the user has both an identity token and a session token.
            if (App.Usuario != null && !string.IsNullOrEmpty(App.Usuario.TokenIdentity) &&
                !string.IsNullOrEmpty(App.Usuario.SessionToken))
            {
                ResetTimerRefreshTokenJaltatixSession();
            }
        }

        public void StopTimerRefreshTokenJaltatixSession()
        {
            RefreshTokenJaltatixSessionTimer?.Dispose();
        }

        public void ResetTimerRefreshTokenJaltatixSession()
        {
            // Fires at 85% of the session lifetime: 600 seconds gives 600000 ms and a 510000 ms
            // interval.
            RefreshTokenJaltatixSessionTimer = new Timer(async (state) => { await CallRefreshTokenSessionIdentidad(); },
                null, (int)(JaltatixSessionTimeoutMilis * 0.85),
                (int)(JaltatixSessionTimeoutMilis * 0.85));
        }

        private async Task CallRefreshTokenSessionIdentidad()
        {
            try
            {
                if (App.AppIsInBackground)
                {
                    if ((DateTime.UtcNow - App.LastActionTimestamp).TotalSeconds > App.TOMBSTONING_TIMEOUT_SECONDS)
                    {
                        StopTimerRefreshTokenJaltatixSession();
                        return;
                    }
                }

                await Mvx.IoCProvider.Resolve<IJaltatixSessionService>().Refresco();
            }
            catch (Exception)
            {
            }
        }

        //Sesión Identidad
        public void StartTimerRefreshTokenIdentidad(int expireIn)
        {
            if (expireIn <= 0)
            {
                return;
            }

            if (RefreshTokenIdentidadTimer != null)
            {
                RefreshTokenIdentidadTimer.Dispose();
            }

            IdentidadRefreshTimeoutMilis = expireIn * 1000;

            // Needs both the identity access token and its refresh token, since the callback
            // exchanges the refresh token.
            if (App.Usuario != null && !string.IsNullOrEmpty(App.Usuario.TokenIdentity) &&
                !string.IsNullOrEmpty(App.Usuario.RefreshTokenIdentity))
            {
                ResetTimerRefreshTokenIdentidad();
            }
        }

        public void ResetTimerRefreshTokenIdentidad()
        {
            RefreshTokenIdentidadTimer?.Dispose();
            // Same 85% rule as the Jaltatix timer: 3600 seconds gives a 3060000 ms interval.
            RefreshTokenIdentidadTimer = new Timer(async (state) => { await CallRefreshTokenIdentidad(); }, null,
                (int)(IdentidadRefreshTimeoutMilis * 0.85), (int)(IdentidadRefreshTimeoutMilis * 0.85));
        }

        public void StopTimerRefreshTokenIdentidad()
        {
            RefreshTokenIdentidadTimer?.Dispose();
        }

        private async Task CallRefreshTokenIdentidad()
        {
            try
            {
                if (App.AppIsInBackground)
                {
                    if ((DateTime.UtcNow - App.LastActionTimestamp).TotalSeconds > App.TOMBSTONING_TIMEOUT_SECONDS)
                    {
                        StopTimerRefreshTokenIdentidad();
                        return;
                    }
                }

                // Exchanges the stored refresh token through the OIDC service, then copies the new
                // access token, its remaining lifetime in seconds and the new refresh token onto
                // App.Usuario.
                var refreshResult = await Mvx.IoCProvider.Resolve<IOidcIdentityService>()
                    .RefreshToken(App.Usuario.RefreshTokenIdentity);

                // Actualizar los TokensIdentidad y el Timer
                App.Usuario.TokenIdentity = refreshResult.AccessToken;
                App.Usuario.TokenIdentityExpireInSeconds =
                    (int)(refreshResult.AccessTokenExpiration - DateTime.Now).TotalSeconds;
                App.Usuario.RefreshTokenIdentity = refreshResult.RefreshToken;

                // The next interval comes from the new token's remaining lifetime, measured
                // against the current local time: with 3600 seconds left it becomes 3600000 ms,
                // and 85% of that once re-armed below.
                IdentidadRefreshTimeoutMilis = ((int)(refreshResult.AccessTokenExpiration - DateTime.Now).TotalSeconds) * 1000;

                // With a remembered user, the new refresh token is written to secure storage under
                // the upper-cased user code.
                if (App.RememberUser != null)
                {
                    Mvx.IoCProvider.Resolve<ISecureStorageService>().SavePasswordForUser(App.Usuario.CodigoUsuario.ToUpper(), App.Usuario.RefreshTokenIdentity);
                }

                // Rebuilding the timer is what applies the recalculated interval.
                ResetTimerRefreshTokenIdentidad();
            }
            catch (Exception)
            {
                //Ignoramos c.c. en caso de error
            }
        }

        //Sesión Cyvelin
        public void StartTimerRefreshTokenCyvelin(int expireInSeconds)
        {
            // Non-positive values are ignored and any existing timer keeps running.
            if (expireInSeconds <= 0)
                return;

            if (RefreshTokenCyvelinTimer != null)
            {
                RefreshTokenCyvelinTimer?.Dispose();
            }
            CyvelinTimeoutMilis = expireInSeconds * 1000;

            // Armed only for a user holding both an identity token and an identity refresh token;
            // the Cyvelin token itself is not checked.
            if (App.Usuario != null)
            {
                if (!String.IsNullOrEmpty(App.Usuario?.TokenIdentity))
                {
                    if (!String.IsNullOrEmpty(App.Usuario?.RefreshTokenIdentity))
                    {
                        ResetTimerTokenCyvelin();
                    }
                }
            }
        }

        private void ResetTimerTokenCyvelin()
        {
            RefreshTokenCyvelinTimer?.Dispose();
            // Fires at 85% of the Cyvelin lifetime; the callback disposes the timer, so it acts
            // once per start.
            RefreshTokenCyvelinTimer = new Timer(async (state) => { await CallRefreshTokenCyvelin(); }, null,
                (int)(CyvelinTimeoutMilis * 0.85), (int)(CyvelinTimeoutMilis * 0.85));
        }

        /***
         * Eliminamos el token de Cyvelin de la sesión. No vamos a refrescar token. Simplemente llamar al TokenCyvelin cada vez que lo necesitemos
         */
        private async Task CallRefreshTokenCyvelin()
        {
            // Clearing TokenCyvelin forces callers to fetch a fresh token the next time they need
            // one.
            if (App.Usuario != null)
                App.Usuario.TokenCyvelin = string.Empty;
            // Disposing here makes the timer one-shot; StartTimerRefreshTokenCyvelin must be
            // called again to schedule another clearing.
            RefreshTokenCyvelinTimer?.Dispose();
        }
        /***
         * Fin Sesión Cyvelin
         */

        //Sesión Inactividad
        public void StartTimerInactividadUsuario(double overrideTimerMillis)
        {
            // Any existing idle timer is unhooked and disposed first, so only one Elapsed handler
            // is subscribed at a time.
            StopTimerInactividadUsuario();
            IdleTimeoutTimer = new System.Timers.Timer(overrideTimerMillis);
            IdleTimeoutTimer.Elapsed += IdleTimeoutTimer_Elapsed;
            // One-shot: it fires once, and the handler decides whether to start a new one.
            IdleTimeoutTimer.AutoReset = false;
            IdleTimeoutTimer.Start();
        }

        public void StartTimerInactividadUsuario()
        {
            StartTimerInactividadUsuario(IDLE_TIMEOUT_LIMIT);
        }

        /// <summary>
        /// Restarts the full 5-minute countdown, but only when idle tracking is already active;
        /// before StartTimerInactividadUsuario or after a stop it does nothing.
        /// </summary>
        public void ResetTimerInactividadUsuario()
        {
            if (IdleTimeoutTimer != null)
                StartTimerInactividadUsuario();
        }

        public void StopTimerInactividadUsuario()
        {
            if (IdleTimeoutTimer != null)
            {
                IdleTimeoutTimer.Enabled = false;
                IdleTimeoutTimer.Elapsed -= IdleTimeoutTimer_Elapsed;
                IdleTimeoutTimer.Stop();
                IdleTimeoutTimer.Dispose();
                // A null field is what ResetTimerInactividadUsuario and the Elapsed handler check
                // to know that tracking is off.
                IdleTimeoutTimer = null;
            }
        }

        private async void IdleTimeoutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            var logger = Mvx.IoCProvider.Resolve<ILogger<SessionService>>();

            // An Elapsed event can still arrive after the timer was stopped; the null check makes
            // such a late event do nothing.
            if (IdleTimeoutTimer != null)
            {
                // The fired timer is torn down first; each branch below either starts a fresh one
                // or leaves idle tracking off.
                StopTimerInactividadUsuario();

                // In the background the user is not signed out yet: a 30-second timer is started
                // instead, and the check repeats when it fires.
                if (App.AppIsInBackground)
                {
                    StartTimerInactividadUsuario(TimeSpan.FromSeconds(30).TotalMilliseconds);
                    logger.LogTrace("Idle timer: App is in background, entering grace period");
                    return;
                }

                var currentVm = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>().CurrentViewModel;
                // Screens that set BypassIdleTimeoutKick postpone the sign-out by 120 seconds at a
                // time, for as long as such a screen is current.
                if (currentVm != null && ((IBaseViewModel)currentVm).BypassIdleTimeoutKick)
                {
                    StartTimerInactividadUsuario(TimeSpan.FromSeconds(120).TotalMilliseconds);
                    return;
                }

                logger.LogTrace("Idle timer: Kicking the user for inactivity");
                // Otherwise the app navigates to the inactivity sign-out screen, with no idle
                // timer left running.
                await Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>()
                    .Navigate<CerrarSesionInactividadViewModel>();
            }
        }
    }
}
