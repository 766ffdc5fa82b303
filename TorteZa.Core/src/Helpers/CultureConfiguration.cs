using System.Globalization;

namespace TorteZa.Core.Helpers
{
    /// <summary>
    /// Cultures the screens write dates with.
    /// </summary>
    public static class CultureConfiguration
    {
        /// <summary>Spanish of Spain: day and month names in Spanish.</summary>
        public static readonly CultureInfo EsES = new CultureInfo("es-ES");
    }
}
