// Stand-in for Android.App.AlertDialog (Mono.Android), under the name the framework dialogs derive from here.
using Android.Content;

namespace Android.App
{
	public class AlertDialogBase : Dialog
	{
		public AlertDialogBase (Context context) : base (context) { }

		public AlertDialogBase (Context context, int themeResId) : base (context, themeResId) { }
	}
}
