/*
 * Shows only the time of day of a date, through the ToHHmmFormat helper, with no reverse
 * conversion.
 */
using System;
using System.Globalization;
using TorteZa.Core.Helpers;
using MvvmCross.Converters;
using TorteZa.Core.Services;


namespace TorteZa.Core.Converters
{
    public class DateTime_HH_mmConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToHHmmFormat();
        }
    }
}
