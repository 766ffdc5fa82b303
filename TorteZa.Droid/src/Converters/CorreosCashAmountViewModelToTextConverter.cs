/*
 * Formats an AmountViewModel as "amount currency" text, with a dash in place of a missing amount
 * and empty text for a null model.
 */
using System;
using System.Globalization;
using TorteZa.Core.ViewModels;
using MvvmCross.Converters;

namespace TorteZa.Droid.Converters
{
    public class CorreosCashAmountViewModelToTextConverter : MvxValueConverter<AmountViewModel, String>
    {
        protected override String Convert(AmountViewModel value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return "";
            // The N2 format in the interpolation uses the current thread culture, not the culture
            // argument: 1234.5 with EUR shows as "1,234.50 EUR" under en-US.
            if (!value.Amount.HasValue)
                return "- " + value.Currency;
            else
                return $"{value.Amount:N2} {value.Currency}";
        }
    }
}
