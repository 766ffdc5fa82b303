/*
 * Formats a number as a percentage string through the ToPercentageFormat helper, with no reverse
 * conversion.
 */
using System;
using System.Globalization;
using TorteZa.Core.Helpers;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class DoubleToPercentageConverter : MvxValueConverter<double, string>
    {
        protected override string Convert(double value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToPercentageFormat();
        }
    }
}
