/*
 * Formats a date with an optional .NET format string passed as the binding parameter, and parses
 * text back with that same format when one is given.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class DateTimeToStringFormatConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter != null)
            {
                return value.ToString(System.Convert.ToString(parameter));
            }

            return value.ToString();
        }

        protected override DateTime ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            string text = value;
            // Null or empty text yields the current local time rather than a default date.
            if (string.IsNullOrEmpty(value))
            {
                return DateTime.Now;
            }

            DateTime result;
            if (parameter != null)
            {
                // Exact parsing uses the current culture, and any text that does not fit the
                // format returns default(DateTime).
                return DateTime.TryParseExact(text, new string[1] { System.Convert.ToString(parameter) }, CultureInfo.CurrentCulture, DateTimeStyles.None, out result) ? result : default(DateTime);
            }

            // With no parameter, the text is parsed freely under the current culture's settings,
            // again falling back to default(DateTime).
            return DateTime.TryParse(text, out result) ? result : default(DateTime);
        }
    }
}
