/*
 * Button that picks its typeface from a custom XML attribute when inflated, or uses the regular
 * variant when built in code, and sets all-caps differently per path. Both font setters skip work
 * in the layout designer, and only the XML path reads and then recycles a styled attribute array.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Widget;
using TypefaceStyle = Android.Graphics.TypefaceStyle;
using static Android.Resource;

namespace TorteZa.Droid
{
    /// <summary>
    /// CustomButton is a Button that supports a custom font in XML, see https://blog.xamarin.com/custom-fonts-on-android-and-ios-the-saysowhat-approach/ for the original idea for this class
    //  </summary>
    public class CustomButton : Button
    {
        /// <summary>
        /// Default constructor to make serialization in the constructor work with Mono for Android.
        /// </summary>
        /// <param name='context'>
        /// Context.
        /// </param>
        public CustomButton(Context context) : base(context)
        {
            SetCustomTextFont(context);
        }

        public CustomButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            SetCustomTextFont(context, attrs);
        }

        public CustomButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            SetCustomTextFont(context, attrs);
        }

        /// <summary>
        /// Leaves the button's caps setting unchanged on API levels below 14.
        /// </summary>
        private void Mayus(bool toMayus)
        {
            // Only available in 4.0 and later.
            if ((int)Build.VERSION.SdkInt >= 14)
            {
                this.SetAllCaps(toMayus);
            }
        }

        private void SetCustomTextFont(Context context, IAttributeSet attrs)
        {
            if (!this.IsInEditMode)
            {
                String fontName = "";

                global::Android.Content.Res.TypedArray ta = context.ObtainStyledAttributes(attrs,
                                                         Resource.Styleable.CustomFont,
                                                         0,
                                                         0);

                // Index 0 is the first attribute of the CustomFont styleable; when it is absent
                // the default 1 selects the bold variant, not the regular one.
                var font_variant = ta.GetInt(0, 1);

                // 0 is regular, 1 bold, and 2 and 3 both give medium; any other value leaves
                // fontName empty, so the typeface set by the base constructor stays.
                if (font_variant == 0)
                {
                    fontName = "fonts/Talvotix-Regular";
                }
                else if (font_variant == 1)
                {
                    fontName = "fonts/Talvotix-Bold";
                }
                else if (font_variant == 2)
                {
                    fontName = "fonts/Talvotix-Medium";
                }
                else if (font_variant == 3)
                {
                    fontName = "fonts/Talvotix-Medium";
                }

                if (!String.IsNullOrEmpty(fontName))
                {
                    Typeface tf = Typefaces.Get(context, fontName);
                    this.SetTypeface(tf, TypefaceStyle.Normal);
                }

                // Buttons inflated from XML get all caps turned off, while buttons built in code
                // get them turned on, so the same text can look different by construction path.
                this.Mayus(false);
                // Recycled only after the attribute has been read; it is not reached in edit mode,
                // where the array is never obtained.
                ta.Recycle();
            }
        }

        /// <summary>
        /// Used only by the code-only constructor, which has no attributes, so it always applies
        /// the regular variant.
        /// </summary>
        private void SetCustomTextFont(Context context)
        {
            if (!this.IsInEditMode)
            {
                String fontName = "fonts/Talvotix-Regular";
                Typeface tf = Typefaces.Get(context, fontName);
                this.SetTypeface(tf, TypefaceStyle.Normal);
                this.Mayus(true);
            }
        }
    }
}
