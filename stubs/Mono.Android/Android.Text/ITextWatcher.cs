// Stand-in for Android.Text.ITextWatcher (Mono.Android): hears a text view's text change.
using Android.Runtime;

namespace Android.Text
{
	[Register ("android/text/TextWatcher", "", "Android.Text.ITextWatcherInvoker")]
	public interface ITextWatcher : IJavaObject
	{
		void AfterTextChanged (IEditable s);

		void BeforeTextChanged (Java.Lang.ICharSequence s, int start, int count, int after);

		void OnTextChanged (Java.Lang.ICharSequence s, int start, int before, int count);
	}
}
