/*
 * Refit contract whose single method posts a biometric login request body.
 */
using System.Threading.Tasks;
using Refit;

namespace TorteZa.Core.Services
{
    public interface IBiometriaService
    {
        [Post("/biometria/login")]
        Task LoginBiometria([Body] BiometriaLoginRequest request);
    }
}
