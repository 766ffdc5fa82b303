/*
 * Tries to open the external payment app and log in, reporting the result as a bool. Other calls
 * open the store to install or update it, or show a platform-incompatible message.
 */
using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    public interface ITalvotixPayAppService
    {
        Task<bool> TryOpenAppAndLogIn();
        Task TryOpenStoreToInstallApp();
        Task TryOpenStoreToUpdateApp();
        Task ShowIncompatiblePlatformMessage();
    }
}
