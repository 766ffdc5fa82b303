/*
 * Binding converter that returns true when the bound ProductViewModel is null and false otherwise.
 */
using System;
using System.Globalization;
using Android.App;
using TorteZa.Core.ViewModels;
using MvvmCross.Converters;

namespace TorteZa.Droid
{
	public class ProductViewModelIsNullConverter : MvxValueConverter<ProductViewModel, bool>
	{

		protected override bool Convert(ProductViewModel value, Type targetType, object parameter, CultureInfo culture)
		{
			return value == null;
		}
	}
}
