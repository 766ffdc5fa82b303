/*
 * Formats nullable dates through ToddMMMyyyySlashFormat and parses text back with the fixed
 * "dd/MMM/yyyy" pattern, so binding works both ways.
 */
using System;
using System.Globalization;
using TorteZa.Core.Helpers;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    /// <summary>
    /// Null dates show as empty text and empty text converts back to null.
    /// </summary>
    public class NullableDateTimeSlash_dd_MMM_yyyyConverter : MvxValueConverter<DateTime?, string>
    {
        protected override string Convert(DateTime? value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!value.HasValue)
                return string.Empty;

            return value.Value.ToddMMMyyyySlashFormat();
        }

        /// <summary>
        /// Parsing uses the invariant culture, so month names must be invariant abbreviations such
        /// as "Mar", whatever the display culture.
        /// </summary>
        protected override DateTime? ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value))
                return null;

            // A failed parse gives null.
            if (!DateTime.TryParseExact(value, new[] { "dd/MMM/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var result))
                return null;
            // Rebuilding from year, month and day keeps only the date, with Unspecified kind.
            return new DateTime(result.Year, result.Month, result.Day);
        }
    }
}
