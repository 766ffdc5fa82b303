// Stand-in for Android.Views.InputMethods.InputMethodManager (Mono.Android): the soft keyboard; it
// keeps whether it is shown and for which view.
using Android.OS;
using Android.Runtime;

namespace Android.Views.InputMethods
{
	[Register ("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
	public sealed class InputMethodManager : Java.Lang.Object
	{
		internal InputMethodManager () { }

		/// <summary>The phone's one soft keyboard, which every context's InputMethodService gives.</summary>
		internal static InputMethodManager Instance { get; } = new InputMethodManager ();

		public bool IsActive => ServedView != null;

		public View ServedView { get; private set; }

		public bool ShowSoftInput (View view, ShowFlags flags)
		{
			ServedView = view;
			return true;
		}

		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags)
		{
			var shown = ServedView != null;
			ServedView = null;
			return shown;
		}

		public void ToggleSoftInput (ShowFlags showFlags, HideSoftInputFlags hideFlags) { }
	}
}
