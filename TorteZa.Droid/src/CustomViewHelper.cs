using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace TorteZa.Droid
{
    /// <summary>
    /// Gives text views the app's fonts: by name, or from the CustomFont attribute in XML with the
    /// same variants as CustomButton (0 regular, 1 bold, 2 and 3 medium).
    /// </summary>
    public static class CustomViewHelper
    {
        public static void SetCustomTextFont(this TextView textView, Context context)
        {
            SetCustomTextFont(textView, context, "fonts/Talvotix-Regular");
        }

        public static void SetCustomTextFont(this TextView textView, Context context, string fontName)
        {
            // Skipped in the layout editor preview, which renders with the default typeface.
            if (textView.IsInEditMode)
                return;

            textView.SetTypeface(Typefaces.Get(context, fontName), TypefaceStyle.Normal);
        }

        public static void SetCustomTextFont(this TextView textView, Context context, IAttributeSet attrs)
        {
            if (textView.IsInEditMode)
                return;

            var ta = context.ObtainStyledAttributes(attrs, Resource.Styleable.CustomFont, 0, 0);
            // Index 0 of the CustomFont styleable; without the attribute the text is regular.
            var fontVariant = ta.GetInt(0, 0);
            ta.Recycle();

            string fontName = null;
            if (fontVariant == 0)
                fontName = "fonts/Talvotix-Regular";
            else if (fontVariant == 1)
                fontName = "fonts/Talvotix-Bold";
            else if (fontVariant == 2 || fontVariant == 3)
                fontName = "fonts/Talvotix-Medium";

            if (fontName != null)
                SetCustomTextFont(textView, context, fontName);
        }
    }
}
