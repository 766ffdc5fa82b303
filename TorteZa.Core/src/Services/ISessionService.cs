using System;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// Contract for the token refresh timers and the user inactivity timer.
    /// </summary>
    public interface ISessionService
    {
        double SessionTimeOut { get; set; }
        /// <summary>
        /// This value is in milliseconds, unlike SessionTimeOut.
        /// </summary>
        int JaltatixSessionTimeoutMilis { get; set; }

        void StartTimerRefreshToken(TimeSpan timeout);

        /// <summary>
        /// expireInMilliseconds is the token lifetime in milliseconds.
        /// </summary>
        void StartTimerRefreshTokenIdentidad(int expireInMilliseconds);

        void StartTimerRefrescoSesionJaltatix(int expiresIn);

        void StopTimerRefreshToken();

        void StopTimerRefreshTokenIdentidad();

        void StopTimerRefreshTokenPFM();

        void StopTimerRefreshTokenJaltatixSession();

        void ResetTimerRefreshToken();

        void ResetTimerRefreshTokenIdentidad();

        void ResetTimerRefreshTokenPFM();

        void ResetTimerRefreshTokenJaltatixSession();

        /// <summary>
        /// Desde que el token es válido resta 10 segundos para que el token aún sea válido y obtenga uno nuevo
        /// Si el token es válido menos de 20 segundos, expira en 10 segundos.
        /// Hace un refresco de token
        /// </summary>
        /// <param name="expireInSeconds"></param>
        void StartTimerRefreshTokenCyvelin(int expireInSeconds);

        /// <summary>
        /// Reset this timer on each user interaction, or the inactivity timeout will be reached.
        /// </summary>
        void StartTimerInactividadUsuario();

        void ResetTimerInactividadUsuario();

        void StopTimerInactividadUsuario();
    }
}
