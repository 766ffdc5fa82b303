/*
 * Shows a distance as whole kilometers; the int cast truncates toward zero, so 12.9 becomes '12
 * Km'.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class DistanceConverter : MvxValueConverter<double, string>
    {
        protected override string Convert(double value, Type targetType, object parameter, CultureInfo culture)
        {
            return $"{(int)value} Km";
        }
    }
}
