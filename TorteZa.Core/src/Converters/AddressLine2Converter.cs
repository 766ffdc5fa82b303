/*
 * Formats a MapaDetalle as one address line, the postal code then the city separated by a space,
 * and gives an empty string for a null detail.
 */
using System;
using System.Globalization;
using TorteZa.Core.Models;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class AddressLine2Converter : MvxValueConverter<MapaDetalle, string>
    {
        protected override string Convert(MapaDetalle value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
                return $"{value.CodigoPostal} {value.Ciudad}";

            return string.Empty;
        }
    }
}
