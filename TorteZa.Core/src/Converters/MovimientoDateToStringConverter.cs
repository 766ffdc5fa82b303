/*
 * Stacks the day number above the upper-case abbreviated month on two lines, with dots removed;
 * month names follow the current culture.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class MovimientoDateToStringConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            string day = value.Day.ToString();
            string month = value.ToString("MMM").Replace(".", "").ToUpper();

            return $"{day}\n{month}";
        }
    }
}
