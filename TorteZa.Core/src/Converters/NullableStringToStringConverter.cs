/*
 * Passes non-empty strings through and replaces null or empty ones with a localized placeholder
 * whose key comes from the binding parameter.
 */
using System;
using System.Globalization;
using TorteZa.Core.Helpers;
using MvvmCross;
using MvvmCross.Converters;
using MvvmCross.Localization;


namespace TorteZa.Core.Converters
{
    public class NullableStringToStringConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value))
            {
                // The parameter is read only in the empty case. 'A.B' looks up key B in namespace
                // A, and a plain key uses the general namespace.
                string key = parameter.ToString();
                string nspace = Constants.GeneralNamespace;
                string[] array = key.Split('.');
                if (array.Length > 1)
                {
                    nspace = array[0];
                    key = array[1];
                }

                return Mvx.IoCProvider.Resolve<IMvxTextProvider>().GetText(Constants.GeneralNamespace, nspace, key);
            }

            return value;
        }
    }
}
