/*
 * Shows the day of the month without padding, so the 5th of any month becomes '5'.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class DateToDayConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.Day.ToString();
        }
    }
}
