/*
 * A Material text input layout that applies one font resource in every constructor and shows or
 * clears its error line from a single MensajeError string.
 */
using Android.Content;
using Android.Util;
using Google.Android.Material.TextField;

using AndroidX.Core.Content.Resources;

namespace TorteZa.Droid
{
    public class CustomTextInputLayout : TextInputLayout
    {
        public CustomTextInputLayout(Context context) : base(context)
        {
            Initialize(context);
        }

        public CustomTextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public CustomTextInputLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        void Initialize(Context context)
        {
            // Runs from all three constructors, so every instance gets the same typeface however
            // it is inflated.
            Typeface = ResourcesCompat.GetFont(context, 2131296257);
        }

        private string _mensajeError;

        public string MensajeError
        {
            get { return _mensajeError; }
            set
            {
                _mensajeError = value;
                // Null or empty turns the error off and blanks its text. Any other value turns the
                // error on and shows that value, so assigning null clears an earlier error.
                if (string.IsNullOrEmpty(value))
                {
                    ErrorEnabled = false;
                    this.Error = string.Empty;
                }
                else
                {
                    ErrorEnabled = true;
                    this.Error = value;
                }
            }
        }
    }
}
