// Stand-in for Android.App.AlertDialog (Mono.Android), which the framework dialogs derive from.
using Android.Content;

namespace Android.App
{
	public class AlertDialog : Dialog
	{
		public AlertDialog (Context context) : base (context) { }

		public AlertDialog (Context context, int themeResId) : base (context, themeResId) { }
	}
}
