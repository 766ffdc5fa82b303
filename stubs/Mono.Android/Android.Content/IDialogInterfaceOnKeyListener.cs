// Stand-in for Android.Content.IDialogInterfaceOnKeyListener (Mono.Android).
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
	[Register ("android/content/DialogInterface$OnKeyListener", "", "Android.Content.IDialogInterfaceOnKeyListenerInvoker")]
	public interface IDialogInterfaceOnKeyListener : IJavaObject
	{
		bool OnKey (IDialogInterface dialog, Keycode keyCode, KeyEvent e);
	}
}
