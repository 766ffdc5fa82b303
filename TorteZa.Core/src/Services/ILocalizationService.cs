/*
 * Returns the current language and the current culture as strings.
 */
namespace TorteZa.Core.Services
{
    public interface ILocalizationService
    {
        string GetCurrent();
        string GetCurrentCulture();
    }
}
