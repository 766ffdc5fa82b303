using Microsoft.Maui.Networking;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// The network is there when the phone reaches the internet.
    /// </summary>
    public class ConnectivityService : IConnectivityService
    {
        public bool ConnectionEnabled()
        {
            return Connectivity.NetworkAccess == NetworkAccess.Internet;
        }
    }
}
