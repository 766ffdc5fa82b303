/*
 * Renders a date with the ToLongDateFormat helper and upper-cases the first character through
 * UpperFirst.
 */
using System;
using System.Globalization;
using TorteZa.Core.Helpers;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class DateTimeToLongDateFormatConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToLongDateFormat().UpperFirst();
        }
    }
}
