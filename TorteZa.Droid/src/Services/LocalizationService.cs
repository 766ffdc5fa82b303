using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    /// <summary>
    /// The phone's language and culture, from its default locale.
    /// </summary>
    public class LocalizationService : ILocalizationService
    {
        public string GetCurrent()
        {
            return Java.Util.Locale.Default.Language;
        }

        /// <summary>
        /// The locale as a culture name, e.g. es-ES.
        /// </summary>
        public string GetCurrentCulture()
        {
            return Java.Util.Locale.Default.ToLanguageTag();
        }
    }
}
