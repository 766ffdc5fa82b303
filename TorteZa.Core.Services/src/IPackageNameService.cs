/*
 * Returns the application's package name as a string.
 */
namespace TorteZa.Core.Services
{
    public interface IPackageNameService
    {
        string GetPackageName();
    }
}
