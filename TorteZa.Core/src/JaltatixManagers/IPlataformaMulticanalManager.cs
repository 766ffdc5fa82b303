/*
 * Declares one asynchronous login attempt whose result is a bool.
 */
namespace TorteZa.Core.JaltatixManagers
{
    public interface IPlataformaMulticanalManager
    {
        Task<bool> TryLoginPM();
    }
}
