using System;
using System.Globalization;
using TorteZa.Core.Models;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    /// <summary>
    /// Masks the number only for cards; other product types show it as it is.
    /// </summary>
    public class ProductoSimpleToTarjetaOfuscadaConverter : MvxValueConverter<ProductoSimple, string>
    {
        protected override string Convert(ProductoSimple value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value.TipoProducto == TipoProducto.TARJETA)
            {
                return DisplayCardNumberConverter.OfuscarTarjeta(value.Numero);
            }
            else
            {
                return value.Numero;
            }
        }

    }
}
