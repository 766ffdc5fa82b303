/*
 * Shows a date through the ToddMMMyyyySlashFormat helper and reads it back by parsing the exact
 * dd/MMM/yyyy pattern with invariant-culture month names.
 */
using System;
using System.Globalization;
using TorteZa.Core.Helpers;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class DateTimeSlash_dd_MMM_yyyyConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToddMMMyyyySlashFormat();
        }

        protected override DateTime ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // When parsing fails, result keeps default(DateTime), so unreadable text becomes
            // DateTime.MinValue instead of raising an exception.
            DateTime.TryParseExact(value, new[] { "dd/MMM/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var result);
            return result;
        }
    }
}
