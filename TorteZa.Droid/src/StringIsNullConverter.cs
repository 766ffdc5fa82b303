/*
 * Binding converter that returns true for both null and empty strings, so "" counts as missing.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace TorteZa.Droid
{
	public class StringIsNullConverter : MvxValueConverter<string, bool>
	{
		protected override bool Convert(string value, Type targetType, object parameter, CultureInfo culture)
		{
			return string.IsNullOrEmpty(value);
		}
	}
}
