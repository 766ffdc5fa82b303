/*
 * Masks an account number for display, keeping its first four and last four characters around four
 * asterisks; null or empty input becomes an empty string.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class DisplayAccountNumberConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!string.IsNullOrEmpty(value))
            {
                return OfuscarCuenta(value);
            }
            return "";
        }

        public static string OfuscarCuenta(string numero)
        {
            // Spaces are removed before slicing, so 'ES12 3456 7890' becomes 'ES12****7890';
            // Substring needs at least four characters left after that.
            numero = numero.Replace(" ", "");
            return numero.Substring(0, 4) + "****" + numero.Substring(numero.Length - 4, 4);
        }
    }
}
