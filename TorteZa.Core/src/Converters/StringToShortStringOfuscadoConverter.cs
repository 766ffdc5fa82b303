/*
 * Masks strings for MvvmCross bindings. Convert turns a null or empty value into "" and passes a
 * trimmed value to OfuscarNumero, which keeps only the last four characters.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;


namespace TorteZa.Core.Converters
{
    public class StringToShortStringOfuscadoConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            return OfuscarNumero(value.Trim());
        }
        public static string OfuscarNumero(string numero)
        {
            if (!string.IsNullOrEmpty(numero))
            {
                // For example, "12345678" becomes "****5678". Strings of four characters or fewer
                // come back unmasked.
                if (numero.Length > 4)
                    return "****" + numero.Substring(numero.Length - 4, 4);
                else
                    return numero;
            }
            return "";
        }
    }
}
