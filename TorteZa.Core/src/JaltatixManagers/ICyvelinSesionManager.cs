/*
 * Declares a single asynchronous login call with no parameters or result.
 */
namespace TorteZa.Core.JaltatixManagers
{
	public interface ICyvelinSesionManager
    {
        Task LoginCyvelin();
    }
}
