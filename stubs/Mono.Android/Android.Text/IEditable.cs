// Stand-in for Android.Text.IEditable (Mono.Android): text that can be changed in place.
using Android.Runtime;

namespace Android.Text
{
	/// <summary>
	/// Lacks ClearSpans, the input filters and single-character Append of Android's Editable.
	/// </summary>
	[Register ("android/text/Editable", "", "Android.Text.IEditableInvoker")]
	public interface IEditable : ISpannable
	{
		IEditable Append (Java.Lang.ICharSequence text);

		IEditable Append (string text);

		IEditable Insert (int where, Java.Lang.ICharSequence text);

		IEditable Insert (int where, string text);

		IEditable Delete (int st, int en);

		IEditable Replace (int st, int en, Java.Lang.ICharSequence text);

		IEditable Replace (int st, int en, string text);

		void Clear ();
	}
}
