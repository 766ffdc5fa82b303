// Stand-in for Android.Widget.EditText (Mono.Android): a text view the user types into. Its text is
// editable and has a selection; typing (the host or a test setting Text or calling Append) is told
// to the watchers as on Android.
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public class EditText : TextView
	{
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public EditText (Context context) : base (context) { Focusable = true; }

		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { Focusable = true; }

		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { Focusable = true; }

		public EditText (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { Focusable = true; }

		public int SelectionStart { get; private set; }

		public bool ShowSoftInputOnFocus { get; set; } = true;

		public int SelectionEnd { get; private set; }

		public IEditable EditableText => EditableOf (TextFormatted);

		protected override void ChangeText (Java.Lang.ICharSequence value)
		{
			base.ChangeText (value);
			SelectionStart = SelectionEnd = Length ();
		}

		public void SetSelection (int index) => SetSelection (index, index);

		public void SetSelection (int start, int stop)
		{
			if (start < 0 || stop > Length ())
				throw new Java.Lang.IndexOutOfBoundsException ($"setSpan ({start} ... {stop}) ends beyond length {Length ()}");
			SelectionStart = start;
			SelectionEnd = stop;
		}

		public void SelectAll () => SetSelection (0, Length ());

		public void Append (string text) => Text += text;
	}
}
