/*
 * Masks card numbers of 16 or more characters to the first six characters, six asterisks and the
 * last four; shorter, null or empty values pass through unchanged.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class DisplayCardNumberConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return OfuscarTarjeta(value);
        }

        public static string OfuscarTarjeta(string numero)
        {
            if (string.IsNullOrEmpty(numero) || numero.Length < 16)
                return numero;

            // For example, '1234567812345678' becomes '123456******5678'.
            return numero.Substring(0, 6) + "******" + numero.Substring(numero.Length - 4, 4);
        }
    }
}
