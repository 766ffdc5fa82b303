/*
 * Value converters for MvvmCross bindings on Android. They turn view-model values (booleans,
 * strings, collections, amounts, map categories, image bytes) into view visibility states,
 * drawable ids or names, styled spannable text and bitmaps. Every converter here is stateless and
 * works one way, except the nullable-boolean converter, which also converts back. The amount
 * converters share one rule: a null view model, or one whose Amount has no value, yields an empty
 * builder. Otherwise they hand formatting to Typefaces.
 */
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.Converters;
using System;
using System.Collections;
using System.Globalization;
using AmountViewModel = TorteZa.Core.ViewModels.AmountViewModel;
using ProductViewModel = TorteZa.Core.ViewModels.ProductViewModel;

namespace TorteZa.Droid
{
    /// <summary>
    /// Invisible keeps the view's space in the layout, while the Gone-based converters below remove
    /// it from layout entirely.
    /// </summary>
    public class BoolToInvisibleConverter : MvxValueConverter<bool, ViewStates>
    {
        protected override ViewStates Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? ViewStates.Visible : ViewStates.Invisible;
        }
    }

    public class BoolToGoneVisibilityConverter : MvxValueConverter<bool, ViewStates>
    {
        protected override ViewStates Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? ViewStates.Visible : ViewStates.Gone;
        }
    }

    public class InverseBoolToGoneVisibilityConverter : MvxValueConverter<bool, ViewStates>
    {
        protected override ViewStates Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? ViewStates.Gone : ViewStates.Visible;
        }
    }

    /// <summary>
    /// Null and empty both give Gone; any other string, whitespace included, gives Visible.
    /// </summary>
    public class InverseStringIsNullConverter : MvxValueConverter<string, ViewStates>
    {
        protected override ViewStates Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.IsNullOrEmpty(value) ? ViewStates.Gone : ViewStates.Visible;
        }
    }

    /// <summary>
    /// Yields an integer drawable resource id, not a name, so the bound target must take a resource
    /// id.
    /// </summary>
    public class BoolToImageIntConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value? Resource.Drawable.btn_checked_on_talvotix: Resource.Drawable.btn_checked_off_talvotix;
        }
    }

    public class BoolToImageArrowIntConverter : MvxValueConverter<bool, int>
    {
        protected override int Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? Resource.Drawable.ic_arrow_down_grey : Resource.Drawable.ic_arrow_right_grey;
        }
    }

    /// <summary>
    /// Only an explicit false maps to true; null and true both map to false. ConvertBack returns
    /// false for true and null for false, so converting back never yields true.
    /// </summary>
    public class InvertedNullableBooleanToBooleanConverter : MvxValueConverter<bool?, bool>
    {
        protected override bool Convert(bool? value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.HasValue && !value.Value;
        }
        protected override bool? ConvertBack(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? false : (bool?)null;
        }
    }

    /// <summary>
    /// Yields a drawable resource name rather than an id. Several categories share one image, and
    /// any value without a case falls to the default pin.
    /// </summary>
    public class FilterTypeToDrawableNameConverter : MvxValueConverter<TipoMapaCategoria, string>
    {
        protected override string Convert(TipoMapaCategoria value, Type targetType, object parameter, CultureInfo culture)
        {
            
            string img = "";

            switch (value)
            {
                case TipoMapaCategoria.Talvotix:
                    img = "icon_pin_talvotix";
                    break;
                // These three categories all resolve to the same pin image.
                case TipoMapaCategoria.Bankia:
                    img = "icon_pin_bankia_sabadell";
                    break;
                case TipoMapaCategoria.Sabadell:
                    img = "icon_pin_bankia_sabadell";
                    break;
                case TipoMapaCategoria.Sabadell2:
                    img = "icon_pin_bankia_sabadell";
                    break;

                case TipoMapaCategoria.TicketRestaurant:
                    img = "icon_pin_ticket";
                    break;

                case TipoMapaCategoria.Euro4000:
                    img = "icon_pin_euro6000_cardtronic_euronet";
                    break;

                case TipoMapaCategoria.Bankinter:
                    img = "icon_pin_bankinter_cajaingenieros";
                    break;

                case TipoMapaCategoria.Euro6000:
                    img = "icon_pin_euro6000";
                    break;

                default:
                    img = "icon_pin_cajero_default";
                    break;

            }

            return img;
        }
    }

    public class DrawableNameFromProductViewModelConverter : MvxValueConverter<ProductViewModel, string>
    {
        protected override string Convert(ProductViewModel value, Type targetType, object parameter, CultureInfo culture)
        {
            return ProductoDrawableConverter.GetProductoDrawableName(value);
        }
    }

    public class DrawableNameFromTipoProductoConverter : MvxValueConverter<TipoProducto, string>
    {
        protected override string Convert(TipoProducto value, Type targetType, object parameter, CultureInfo culture)
        {
            return ProductoDrawableConverter.GetProductoDrawableName(value);
        }
    }

    public class AmountViewModelIsNullConverter : MvxValueConverter<AmountViewModel, bool>
    {
        protected override bool Convert(AmountViewModel value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null;
        }
    }

    /// <summary>
    /// Only the first element is requested through MoveNext, so one element is enough for Visible
    /// and the sequence is never counted. Null or empty gives Gone.
    /// </summary>
    public class CollectionCountToVisibilityConverter : MvxValueConverter<IEnumerable, ViewStates>
    {
        protected override ViewStates Convert(IEnumerable value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value != null && value.GetEnumerator().MoveNext()) ? ViewStates.Visible : ViewStates.Gone;
        }
    }

    /// <summary>
    /// The exact mirror of the previous converter: null or empty gives Visible, and one or more
    /// elements gives Gone.
    /// </summary>
    public class InvertedCollectionCountToVisibilityConverter : MvxValueConverter<IEnumerable, ViewStates>
    {
        protected override ViewStates Convert(IEnumerable value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value == null || !value.GetEnumerator().MoveNext()) ? ViewStates.Visible : ViewStates.Gone;
        }
    }

    /// <summary>
    /// Styles the first character with the large number style and the rest with the small style.
    /// For example, "3/7" gets "3" large and "/7" small. A one-character value leaves the second
    /// span with the empty range 1..1.
    /// </summary>
    public class IndicativoRiesgoStringConverter : MvxValueConverter<string, SpannableStringBuilder>
    {
        protected override SpannableStringBuilder Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value))
            {
                return new SpannableStringBuilder();
            }

            var textSpannable = new SpannableStringBuilder(value);

            // Styles are resolved against the application context, since the converter holds no
            // reference to a view.
            var firstCharSpan = new TextAppearanceSpan(global::Android.App.Application.Context, Resource.Style.textStyleNumberPrimaryLarge);
            textSpannable.SetSpan(firstCharSpan, 0, 1, SpanTypes.ExclusiveExclusive);

            var secondCharSpan = new TextAppearanceSpan(global::Android.App.Application.Context, Resource.Style.textStyleNumberPrimarySmallRiesgo);
            textSpannable.SetSpan(secondCharSpan, 1, value.Length, SpanTypes.ExclusiveExclusive);

            return textSpannable;
        }
    }

    /// <summary>
    /// The binding parameter sets the flag passed to the formatter. Only the string "0" makes pos
    /// true; null, a non-string or any other string leaves it false.
    /// </summary>
    public class AmountViewModelToFormattedTextConverter : MvxValueConverter<AmountViewModel, SpannableStringBuilder>
    {
        protected override SpannableStringBuilder Convert(AmountViewModel value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || !value.Amount.HasValue)
            {
                return new SpannableStringBuilder("");
            }

            bool pos = false;

            if (parameter != null && parameter is string)
            {
                string positive = (string)parameter;
                pos = parameter.Equals("0");
            }

            return ( Typefaces.GetNumericSpannableStringFromDouble(value, pos));
        }
    }

    /// <summary>
    /// Same null handling and parameter rule as the converter above, but it calls the formatter
    /// variant without color.
    /// </summary>
    public class AmountViewModelToFormattedTextNoColorConverter : MvxValueConverter<AmountViewModel, SpannableStringBuilder>
    {
        protected override SpannableStringBuilder Convert(AmountViewModel value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || !value.Amount.HasValue)
            {
                return new SpannableStringBuilder("");
            }

            bool pos = false;

            if (parameter != null && parameter is string)
            {
                string positive = (string)parameter;
                pos = parameter.Equals("0");
            }

            return Typefaces.GetNumericSpannableStringFromDoubleNoColor(value, pos);
        }
    }

    /// <summary>
    /// Always formats with pos false. For a negative amount it then lays one foreground color span
    /// over the whole text, for example all of -12.50. Zero and positive amounts keep the
    /// formatter's own styling.
    /// </summary>
    public class BuzonItemFormattedTextConverter : MvxValueConverter<AmountViewModel, SpannableStringBuilder>
    {
        protected override SpannableStringBuilder Convert(AmountViewModel value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || !value.Amount.HasValue)
            {
                return new SpannableStringBuilder("");
            }

            bool pos = false;

            SpannableStringBuilder strFormato = Typefaces.GetNumericSpannableStringFromDouble(value, pos);

            if( value.Amount < 0 )
            {
                Color color = Android.Graphics.Color.ParseColor("#E52727");
                // InclusiveInclusive makes the color also cover text inserted at either end of the
                // span later.
                strFormato.SetSpan(new ForegroundColorSpan(color), 0, strFormato.Length(), SpanTypes.InclusiveInclusive);
            }

            return strFormato;
        }
    }

    /// <summary>
    /// Null bytes give a null bitmap. Bytes that BitmapFactory cannot decode also come back as null
    /// from DecodeByteArray.
    /// </summary>
    public class ByteArrayToBitmapConverter : MvxValueConverter<byte[], Bitmap>
    {
        protected override Bitmap Convert(byte[] value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                return BitmapFactory.DecodeByteArray(value, 0, value.Length);
            }

            return null;
        }
    }
}
