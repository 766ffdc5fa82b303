/*
 * Maps a boolean to localized text. It picks a true or false resource key, either from the two
 * properties or from a binding parameter written as 'trueKey|falseKey', and then looks that key up
 * through the IMvxTextProvider resolved from the IoC container.
 */
using System;
using System.Globalization;
using System.Linq;
using TorteZa.Core.Helpers;
using MvvmCross;
using MvvmCross.Converters;
using MvvmCross.Localization;

namespace TorteZa.Core.Converters
{
    public class BooleanToLocalizedTextConverter : MvxValueConverter<bool, string>
    {
        public string TrueKey { get; set; }

        public string FalseKey { get; set; }

        protected override string Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            string falseKey = FalseKey;
            string trueKey = TrueKey;

            // A parameter overrides both property keys, and it must split on '|' into exactly two
            // parts.
            if (parameter != null)
            {
                string[] array = parameter.ToString().Split('|');
                if (array.Count() != 2)
                {
                    return "parameter required";
                }

                trueKey = array[0];
                falseKey = array[1];
            }

            string text = (value ? trueKey : falseKey);
            string p = Constants.GeneralNamespace;
            // A key written as 'A.B' looks up key B in namespace A; a key with no dot, or with
            // more than one dot, is used whole in the general namespace.
            string[] array2 = text.Split('.');
            if (array2.Count() == 2)
            {
                p = array2[0];
                text = array2[1];
            }

            return Mvx.IoCProvider.Resolve<IMvxTextProvider>().GetText(Constants.GeneralNamespace, p, text);
        }
    }
}
