/*
 * Refit routes to create, refresh and end a gateway session. Logout passes its bearer and session
 * tokens explicitly and carries the Anonymous marker that OnboardingJaltatixHandler removes.
 */
using System.Threading.Tasks;
using Refit;
using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    public interface IJaltatixSessionService
    {
        [Get("/api/login")]
        Task<JaltatixSessionLoginResponse> Crear();

        [Get("/api/refresh")]
        Task<JaltatixSessionLoginResponse> Refresco();

        [Post("/api/logout")]
        [Headers("Anonymous: true")]
        Task Logout([Header("Authorization")] string bearerToken, [Header("x-talvotix-st")] string tokenSesion);
    }
}
