using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid
{
    /// <summary>
    /// Loads the app's fonts from the assets once and keeps them, and builds the amount texts
    /// whose decimals and currency are shown smaller than the whole part.
    /// </summary>
    public static class Typefaces
    {
        private static readonly Dictionary<string, Typeface> cache = new Dictionary<string, Typeface>();

        /// <summary>
        /// The font at "name.ttf" in the assets, for example "fonts/Talvotix-Regular".
        /// </summary>
        public static Typeface Get(Context context, string name)
        {
            lock (cache)
            {
                if (!cache.TryGetValue(name, out var typeface))
                {
                    typeface = Typeface.CreateFromAsset(context.Assets, string.Format("{0}.ttf", name));
                    cache.Add(name, typeface);
                }
                return typeface;
            }
        }

        /// <summary>
        /// As GetNumericSpannableStringFromDoubleNoColor; with pos, an amount above zero is also
        /// coloured as a success.
        /// </summary>
        public static SpannableStringBuilder GetNumericSpannableStringFromDouble(AmountViewModel value, bool pos)
        {
            var sb = GetNumericSpannableStringFromDoubleNoColor(value, pos);
            if (pos && value?.Amount > 0)
            {
                var color = Application.Context.Resources.GetColor(Resource.Color.semaphore_success);
                sb.SetSpan(new ForegroundColorSpan(color), 0, sb.Length(), SpanTypes.ExclusiveExclusive);
            }
            return sb;
        }

        /// <summary>
        /// "1.234,56 €": the whole part at full size, the decimals and the currency smaller. With
        /// pos an amount above zero gets a leading "+". A null amount gives an empty text.
        /// </summary>
        public static SpannableStringBuilder GetNumericSpannableStringFromDoubleNoColor(AmountViewModel value, bool pos)
        {
            if (value == null || !value.Amount.HasValue)
            {
                return new SpannableStringBuilder("");
            }

            string number = value.Amount.Value.ToString("N2", Core.App.Culture);
            if (pos && value.Amount > 0)
            {
                number = "+" + number;
            }
            string currency = string.IsNullOrEmpty(value.Currency) || value.Currency == "EUR" ? AmountViewModel.EURO_SIGN : value.Currency;
            var sb = new SpannableStringBuilder(number + " " + currency);

            int decimals = number.LastIndexOf(Core.App.Culture.NumberFormat.NumberDecimalSeparator);
            sb.SetSpan(new RelativeSizeSpan(0.7f), decimals < 0 ? number.Length : decimals, sb.Length(), SpanTypes.ExclusiveExclusive);
            return sb;
        }
    }
}
