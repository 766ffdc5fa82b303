/*
 * Hides zero balances. The binding converter and the static string helper both pass an amount
 * through only when it is non-null and its AmountValue is non-zero; otherwise both yield null.
 */
using System;
using System.Globalization;
using TorteZa.Core.ViewModels;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class AmountViewModelSaldoCeroNullConverter : MvxValueConverter<AmountViewModel, AmountViewModel>
    {
        protected override AmountViewModel Convert(AmountViewModel value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value.AmountValue != 0)
                return value;

            return null;
        }

        /// <summary>
        /// Static twin of Convert for use outside bindings; it returns the amount's own ToString
        /// text under the same non-null, non-zero rule.
        /// </summary>
        public static string ConvertToString(AmountViewModel value)
        {
            if (value != null && value.AmountValue != 0)
                return value.ToString();

            return null;
        }
    }
}
