using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.Core.Content;

namespace TorteZa.Droid
{
    /// <summary>
    /// ImageView whose image can be bound by drawable name and whose tint by colour.
    /// </summary>
    public class CustomImageView : ImageView
    {
        private string imageSource;
        private string tintColor;

        public CustomImageView(Context context) : base(context)
        {
        }

        public CustomImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CustomImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public CustomImageView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected CustomImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Name of the drawable shown; empty shows none.
        /// </summary>
        public string ImageSource
        {
            get => imageSource;
            set
            {
                imageSource = value;
                SetImageResource(string.IsNullOrEmpty(value) ? 0 : Resources.GetIdentifier(value, "drawable", Context.PackageName));
            }
        }

        /// <summary>
        /// A colour resource id written as text, or a colour such as "#0B7AD0"; empty clears the
        /// tint.
        /// </summary>
        public string TintColor
        {
            get => tintColor;
            set
            {
                tintColor = value;
                if (string.IsNullOrEmpty(value))
                    ClearColorFilter();
                else if (int.TryParse(value, out int colorId))
                    SetColorFilter(new Color(ContextCompat.GetColor(Context, colorId)));
                else
                    SetColorFilter(Color.ParseColor(value));
            }
        }
    }
}
