/*
 * Shows the time of day through ToHHmmFormat followed by a space and 'h', so a helper result X is
 * displayed as 'X h'.
 */
using System;
using System.Globalization;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class DateTime_HH_mmhConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToHHmmFormat() + " h";
        }
    }
}
