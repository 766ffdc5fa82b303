/*
 * Declares an asynchronous PSD2 login from a password and token.
 */
using System.Threading.Tasks;

namespace TorteZa.Core.Managers
{
    public interface ILoginExternosManager
    {
        Task LoginPSD2(string pass, string token);
    }
}
