// Stand-in for Google.Android.Material.TextField.TextInputLayout (Google.Android.Material): a text
// field's frame with its hint, helper text and error, kept as set.
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Google.Android.Material.TextField
{
	[Register ("com/google/android/material/textfield/TextInputLayout", DoNotGenerateAcw = true)]
	public class TextInputLayout : LinearLayout
	{
		string error;

		protected TextInputLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public TextInputLayout (Context context) : base (context) { }

		public TextInputLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Hint = attrs?.GetAttributeValue (global::Android.Util.AttributeSet.AndroidNs, "hint");
		}

		public TextInputLayout (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }

		public EditText EditText {
			get {
				for (int i = 0; i < ChildCount; i++)
					if (GetChildAt (i) is EditText edit)
						return edit;
				return null;
			}
		}

		public string Hint { get; set; }

		public bool HintEnabled { get; set; } = true;

		public string HelperText { get; set; }

		public bool HelperTextEnabled { get; set; }

		public bool ErrorEnabled { get; set; }

		public string Error {
			get => error;
			set {
				error = value;
				if (!string.IsNullOrEmpty (value))
					ErrorEnabled = true;
			}
		}

		public Typeface Typeface { get; set; }

		public int BoxStrokeColor { get; set; }

		public int EndIconMode { get; set; }

		/// <summary>
		/// Both text appearance setters do nothing here, unlike the library, which restyles the
		/// error and hint text.
		/// </summary>
		public void SetErrorTextAppearance (int errorTextAppearance) { }

		public void SetHintTextAppearance (int resId) { }
	}
}
