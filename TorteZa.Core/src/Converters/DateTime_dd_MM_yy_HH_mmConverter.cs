/*
 * Renders a date and time through the ToddMMMyyyyHHmmFormat helper; there is no ConvertBack
 * override.
 */
using System;
using System.Globalization;
using TorteZa.Core.Helpers;
using MvvmCross.Converters;

namespace TorteZa.Core.Converters
{
    public class DateTime_dd_MM_yy_HH_mmConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToddMMMyyyyHHmmFormat();
        }
    }
}
