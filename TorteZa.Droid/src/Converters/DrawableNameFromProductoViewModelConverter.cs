/*
 * Maps a TipoProducto to a drawable resource name by handing the value to
 * ProductoDrawableConverter.GetProductoDrawableName; the parameter and culture are not used.
 */
using System;
using System.Globalization;
using TorteZa.Core.Models;
using MvvmCross.Converters;

namespace TorteZa.Droid.Converters
{
    public class DrawableNameFromProductoViewModelConverter
        : MvxValueConverter<TipoProducto, string>
    {
        protected override string Convert(
            TipoProducto value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            return ProductoDrawableConverter.GetProductoDrawableName(value);
        }
    }
}
