// Stand-in for MvvmCross's Color plugin converters: a value to a System.Drawing.Color (the app's
// Convert), and on Android that color as a native Android color for the view.
using System.Globalization;
using MvvmCross.Converters;

namespace MvvmCross.Plugin.Color
{
    public abstract class MvxColorValueConverter<T> : MvxValueConverter<T, System.Drawing.Color>
    {
        protected override System.Drawing.Color Convert(T value, Type targetType, object parameter, CultureInfo culture) => Convert(value, parameter, culture);

        protected abstract System.Drawing.Color Convert(T value, object parameter, CultureInfo culture);
    }
}

namespace MvvmCross.Plugin.Color.Platforms.Android
{
    /// <summary>Android's side of a color converter: the color as an Android color.</summary>
    public abstract class MvxColorValueConverter<T> : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => ToNative(Convert(value == null ? default : (T)value, parameter, culture));

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException($"{GetType().Name} does not convert back");

        protected abstract System.Drawing.Color Convert(T value, object parameter, CultureInfo culture);

        public static global::Android.Graphics.Color ToNative(System.Drawing.Color color) => new global::Android.Graphics.Color(color.R, color.G, color.B, color.A);
    }

    /// <summary>A System.Drawing.Color to an Android color.</summary>
    public class MvxColorValueConverter : MvxColorValueConverter<System.Drawing.Color>
    {
        protected override System.Drawing.Color Convert(System.Drawing.Color value, object parameter, CultureInfo culture) => value;
    }
}
