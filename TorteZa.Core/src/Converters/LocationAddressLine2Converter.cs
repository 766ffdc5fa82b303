/*
 * Builds a second address line for a location search result from its region and country, separated
 * by a comma.
 */
using TorteZa.Core.Services;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace TorteZa.Core.Converters
{
    public class LocationAddressLine2Converter : MvxValueConverter<LocationSearchResult, string>
    {
        protected override string Convert(LocationSearchResult value, Type targetType, object parameter, CultureInfo culture)
        {
            return $"{value.Region}, {value.Pais}";
        }
    }
}
