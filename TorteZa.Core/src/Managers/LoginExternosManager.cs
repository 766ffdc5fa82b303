/*
 * Wraps the password and token in a BiometriaLoginRequest and sends it to the biometric login
 * service. Nothing is returned, and service errors propagate to the caller.
 */
using TorteZa.Core.Services;
using MvvmCross;
using System.Threading.Tasks;

namespace TorteZa.Core.Managers
{
    public class LoginExternosManager : ILoginExternosManager
    {
        public async Task LoginPSD2(string pass, string token)
        {
            ICacheService cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            IBiometriaService biometriaService = Mvx.IoCProvider.Resolve<IBiometriaService>();

            BiometriaLoginRequest request = new BiometriaLoginRequest
            {
                Pass = pass,
                Token = token
            };

            await biometriaService.LoginBiometria(request);
        }
    }
}
