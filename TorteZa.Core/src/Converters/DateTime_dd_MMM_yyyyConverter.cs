/*
 * Formats a date as dd/MMM/yyyy in the current culture, strips any dots from the abbreviated month
 * name and upper-cases the whole result. Parsing back uses invariant month names.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class DateTime_dd_MMM_yyyyConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value.ToString("dd/MMM/yyyy").Replace(".", "")).ToUpper();
        }

        protected override DateTime ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // If parsing fails, the out value stays default(DateTime).
            DateTime.TryParseExact(value, new[] { "dd/MMM/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var result);
            return result;
        }
    }
}
