using System;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Widget;

namespace TorteZa.Droid
{
    /// <summary>
    /// TextView that takes its font from the CustomFont attribute in XML, as CustomButton does, and
    /// offers bindable formatted text, HTML text and a right-hand icon by drawable name.
    /// </summary>
    public class CustomTextView : TextView
    {
        private string htmlText;
        private string drawableRightIcon;

        public CustomTextView(Context context) : base(context)
        {
            CustomViewHelper.SetCustomTextFont(this, context);
        }

        public CustomTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            CustomViewHelper.SetCustomTextFont(this, context, attrs);
        }

        public CustomTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            CustomViewHelper.SetCustomTextFont(this, context, attrs);
        }

        protected CustomTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public SpannableStringBuilder FormattedText
        {
            get => TextFormatted as SpannableStringBuilder;
            set => TextFormatted = value;
        }

        /// <summary>
        /// HTML shown with its links clickable.
        /// </summary>
        public string HtmlText
        {
            get => htmlText;
            set
            {
                HtmlTextNoClickable = value;
                MovementMethod = LinkMovementMethod.Instance;
            }
        }

        /// <summary>
        /// HTML shown as text; reading it gives the HTML last set.
        /// </summary>
        public string HtmlTextNoClickable
        {
            get => htmlText;
            set
            {
                htmlText = value;
                TextFormatted = Html.FromHtml(value ?? string.Empty, FromHtmlOptions.ModeLegacy);
            }
        }

        /// <summary>
        /// Name of the drawable shown right of the text; empty removes it.
        /// </summary>
        public string DrawableRightIcon
        {
            get => drawableRightIcon;
            set
            {
                drawableRightIcon = value;
                int resId = string.IsNullOrEmpty(value) ? 0 : Resources.GetIdentifier(value, "drawable", Context.PackageName);
                SetCompoundDrawablesWithIntrinsicBounds(0, 0, resId, 0);
            }
        }
    }
}
