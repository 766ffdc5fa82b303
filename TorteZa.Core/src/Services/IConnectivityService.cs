namespace TorteZa.Core.Services
{
    /// <summary>
    /// Whether the phone can reach the network.
    /// </summary>
    public interface IConnectivityService
    {
        bool ConnectionEnabled();
    }
}
