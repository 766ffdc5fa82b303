/*
 * Turns any bound value into true when it is null, otherwise false.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace TorteZa.Droid
{
	public class ObjectIsNullConverter : MvxValueConverter
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Returns a boxed bool and ignores targetType, parameter and culture.
			return value == null;
		}
	}
}
